/*
 * Checks the title and selection screens: the title starts its music and top banner, blinks its
 * eyes shut after two seconds and opens store pages, and each of the seven selection buttons leads
 * to its room.
 */
using Xunit;

public class ScreenTests
{
    [Fact]
    public void TitleBlinksPlaysMusicShowsBannerAndOpensSelection()
    {
        string output = Play.Run("look close_eyes", "wait 2.1", "look close_eyes", "click rateUs", "click more",
            "click nosuch", "click btn", "wait 2.1", "look bgSound");
        Assert.StartsWith("scene Main\nsound bgSound\nad: banner TOP_CENTER\n", output);
        Assert.Contains("sprite on", Play.Looks(output, "close_eyes")[0]);
        Assert.Contains("sprite off", Play.Looks(output, "close_eyes")[1]);
        Assert.Contains("open https://play.google.com/store/apps/details?id=", output);
        Assert.Contains("open https://play.google.com/store/apps/developer?id=", output);
        Assert.Contains("nosuch: not found", output);
        Assert.Contains("sound click1\nparticles Gud\nscene Selection\n", output);
        Assert.Contains("bgSound: active, at (0.00, 0.00), turned 0.00, sound playing", output);
    }

    [Fact]
    public void EachSelectionButtonShowsAnInterstitialAndLoadsItsRoom()
    {
        string[] rooms = { "BedRoom", "BathRoom", "TvRoom", "Laundary", "Hanging", "Garden", "Kitchen" };
        for (int i = 0; i < rooms.Length; i++)
        {
            // At 0.9 s after the click nothing has happened yet; by 1.1 s the interstitial has
            // shown and the room scene has loaded.
            string output = Play.Run("click btn", "wait 2.1", "click b" + (i + 1), "wait 0.9");
            Assert.DoesNotContain("ad: interstitial", output);
            output = Play.Run("click btn", "wait 2.1", "click b" + (i + 1), "wait 1.1");
            // Only the text before the banner is hidden is checked, and it must end with the click
            // sound, the interstitial and the scene load.
            Assert.EndsWith("sound click\nad: interstitial\nscene " + rooms[i] + "\n", output.Split("ad: banner hidden\n")[0]);
        }
    }
}
