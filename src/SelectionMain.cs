/*
 * Room menu: each of the handlers b11 to b17 plays the shared click sound, and one second later
 * Invoke calls the matching method from a1 to a7. Each of those calls DorbeVan.ShowInterstitial
 * and then loads its scene, from BedRoom for a1 to Kitchen for a7.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionMain : MonoBehaviour
{
    public Button b1, b2, b3, b4, b5, b6, b7;
	// Use this for initialization
	void Start ()
    {
        Camera.main.aspect = 1.5f;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void b11()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Invoke finds the target by its string name, so renaming a1 to a7 without changing these
        // strings stops the scene load. The one-second delay means the scene changes only after
        // the click sound has started.
        Invoke("a1", 1);
    }
    public void b12()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a2", 1);
    }
    public void b13()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a3", 1);
    }
    public void b14()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a4", 1);
    }
    public void b15()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a5", 1);
    }
    public void b16()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a6", 1);
    }
    public void b17()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Invoke("a7", 1);
    }
    public void a1()
    {
        // The interstitial call and the scene load happen in the same call, with the load right
        // after it.
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("BedRoom");
    }
    public void a2()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("BathRoom");
    }
    public void a3()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("TvRoom");
    }
    public void a4()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("Laundary");
    }
    public void a5()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("Hanging");
    }
    public void a6()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("Garden");
    }
    public void a7()
    {
        DorbeVan.ShowInterstitial();
        Application.LoadLevel("Kitchen");
    }


}
