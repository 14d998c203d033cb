/*
 * Runs the bedroom ("b1") from scripted drops, presses and clicks and checks the printed state
 * lines. kora pieces dropped into the basket stay there, and pieces dropped elsewhere go back
 * where they were picked. toy and dress pieces are refused until the kora pieces before them are
 * placed. The run ends with the jarubtn and paintbtn tools fading dirt layers and nextBtn loading
 * Selection.
 */
using Xunit;

public class BedRoomTests
{
    /// <summary>
    /// These are shared drop points, written as "x y" in world units: Basket for the kora, toy and
    /// dress pieces, and Colours for pink1, green1 and brown1.
    /// </summary>
    const string Basket = "-3.5 -1", Colours = "-0.5 0";

    [Fact]
    public void BedroomPlaysFromTheTitleToNextBtn()
    {
        string output = Play.Run(Play.Room("b1"),
            Play.DropAll(Basket, "kora", "kora1", "kora2", "kora3", "kora4", "kora5"), "wait 1", "look kora5",
            Play.Drop("kora6", Basket), "look kora6", "look basket", "look toy",
            Play.DropAll(Basket, "toy", "toy1", "toy2", "toy3", "toy4", "toy5", "dress-1", "dress-2"),
            Play.DropAll(Colours, "pink1", "green1", "brown1"),
            Play.Drop("takia", "3.5 -0.8"), Play.Drop("tv", "1.5 0.5"), Play.Drop("remote", "2 -1"),
            Play.Drop("phone2", "0 0"), "look dress-22", "look brown", "look screen",
            "click jarubtn", "wait 1", "press jaru", "move -1 1 101", "move 1 1.5 101", "move 3 0 101", "release",
            "look jala", "look jala2", "look dust", "look jaru",
            "click paintbtn", "wait 1", "press paint", "move -1 1 11", "move 1.5 2 11", "release",
            "look wall1", "look wall2", "look window", Play.Drop("window", "1 3.5"), "look nextBtn", "click nextBtn");
        // kora5 settles at (-3.96, -1.97) with sorting order 5, not at the drop point -3.5 -1; the
        // third fact shows kora settling at the same spot.
        Assert.Contains("kora5: active, at (-3.96, -1.97), turned 0.00, sprite on alpha 1.00 order 5", output);
        Assert.Contains("kora6: inactive", output);
        // The basket is still active after kora to kora5 (third fact), so it is the drop of kora6
        // that turns it off.
        Assert.Contains("basket: inactive", output);
        // This look comes right after kora6, and toy now has its collider on at (-1.50, -4.50),
        // ready to be picked.
        Assert.Contains("toy: active, at (-1.50, -4.50), turned 0.00, sprite on alpha 1.00 order 0, collider on", output);
        foreach (string placed in new[] { "dress-22", "brown", "screen" })
            Assert.Contains("sprite on", Play.Looks(output, placed)[0]);
        foreach (string dirt in new[] { "jala", "jala2", "dust", "wall1", "wall2" })
            Assert.Matches("alpha (-\\d|0)\\.\\d\\d", Play.Looks(output, dirt)[0]);
        Assert.Contains("jaru: inactive", output);
        // The window dropped at 1 3.5 stays there, turned 10 degrees.
        Assert.Contains("window: active, at (1.00, 3.50), turned 10.00, sprite on alpha 1.00 order 0, collider on", output);
        Assert.Contains("nextBtn: active", output);
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void PieceReleasedOutsideTheBasketGoesBackWhereItWasPicked()
    {
        string output = Play.Run(Play.Room("b1"), "look kora3", Play.Drop("kora3", "1 1"), "wait 1", "look kora3");
        // Both looks match, so a piece dropped at 1 1, outside the basket, returns exactly to its
        // start at (0.30, -3.80).
        Assert.Equal(Play.Looks(output, "kora3")[0], Play.Looks(output, "kora3")[1]);
        Assert.Contains("at (0.30, -3.80)", Play.Looks(output, "kora3")[1]);
    }

    [Fact]
    public void PlacedPieceStaysCountsOnceAndAFinishedDressGivesTheCursorBack()
    {
        // Once kora is held in the basket, "press kora" is refused, so a placed piece can't be
        // taken again.
        string output = Play.Run(Play.Room("b1"), Play.Hold("kora", Basket), "look kora",
            "press kora", Play.DropAll(Basket, "kora1", "kora2", "kora3", "kora4", "kora5"), "look basket",
            Play.DropAll(Basket, "kora6", "toy", "toy1", "toy2", "toy3", "toy4", "toy5", "dress-1"));
        Assert.Contains("kora: active, at (-3.96, -1.97)", output);
        Assert.Contains("kora: nothing to press", output);
        Assert.Contains("basket: active", output);
        Assert.True(UnityEngine.Cursor.visible);
    }

    [Fact]
    public void StepPieceCannotBePickedBeforeItsTurn()
    {
        string output = Play.Run(Play.Room("b1"), "press toy", "press dress-1", "click jarubtn",
            Play.DropAll(Basket, "kora", "kora1", "kora2", "kora3", "kora4", "kora5"), "press toy",
            Play.Drop("kora6", Basket), "press toy");
        // toy is refused twice, at the start and after kora to kora5; the third press, after
        // kora6, is taken, so toy waits for all seven kora pieces.
        Assert.Equal(2, output.Split("toy: nothing to press").Length - 1);
        Assert.Contains("dress-1: nothing to press", output);
        Assert.Contains("jarubtn: button not clickable", output);
    }
}
