// Stand-in of the DorbeVan ad service (not the service): each call prints what it would show. No
// network, no pay-out, nothing else.
using System;

public static class DorbeVan
{
    public enum TeldetixAdPostion { TOP_CENTER }

    public static void ShowAddBanner(TeldetixAdPostion position) { Console.WriteLine("ad: banner " + position); }

    public static void HideAddBanner() { Console.WriteLine("ad: banner hidden"); }

    public static void ShowInterstitial() { Console.WriteLine("ad: interstitial"); }

    public static void ShowUnityAd() { Console.WriteLine("ad: unity ad"); }
}
