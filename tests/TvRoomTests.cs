/*
 * Plays the TV room through the text player: toys into the box, glop freed and set in place,
 * furniture and lights dropped, then the broom and paint roller dragged over the dirt until the
 * next button appears. A second test checks that eight toys leave glop locked.
 */
using Xunit;

public class TvRoomTests
{
    /// <summary>
    /// Drop point of the toy box; a held toy settles near it, at (-4.09, -2.09).
    /// </summary>
    const string Box = "-4 -2";

    [Fact]
    public void TvRoomPlaysFromTheTitleToBtnNext()
    {
        string output = Play.Run(Play.Room("b3"), Play.DropAll(Box, "2", "3", "4", "5", "6", "7", "8", "9", "11"),
            "look 11", "look basket", "look glop",
            Play.Drop("glop", "0.5 1.5"), Play.Drop("guldan1", "1.4 0"), Play.Drop("table", "0 -2"),
            Play.Drop("side-seet", "4 -3"), Play.Drop("kushion", "2 -3"), Play.Drop("chair", "-4 -1.5"),
            Play.Drop("remote", "0 -1"), "look on-tv", Play.Drop("set1", "4 -1"), Play.Drop("roof-light1", "1 4"),
            "wait 1", "look glop", "look set1", "look roof-light", "look jarubtn",
            "click jarubtn", "wait 1", "press jaru", "move 2.5 1.7 101", "look jaru", "move -1 1.2 131", "look jala",
            "move 3 -0.3 1", "release",
            "look jala", "look jala4", "look dusting", "look paintbtn",
            "click paintbtn", "wait 1", "press paint", "move 3 1.5 101", "look btnNext", "move -2.3 -0.5 121",
            "look wall1", "move 3 1.5 1", "release", "look wall2", "look btnNext", "click btnNext");
        // Once all nine toys, 11 included, are boxed, toy 11 and the basket go inactive and glop
        // is pressable.
        Assert.Contains("11: inactive", output);
        Assert.Contains("basket: inactive", output);
        Assert.Contains("glop: active, at (-5.00, 3.50), turned 0.00, sprite on alpha 1.00 order 0, collider on", output);
        Assert.Contains("on-tv: active, at (0.00, -1.00), turned 0.00, sprite on", output);
        // Glop dropped near its place snaps to (0.31, 1.93), turned 77, and loses its collider.
        Assert.Contains("glop: active, at (0.31, 1.93), turned 77.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("set1: active, at (4.02, -0.93), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("roof-light: active, at (1.60, 4.00), turned 0.00, sprite on", output);
        Assert.Contains("button on", Play.Looks(output, "jarubtn")[0]);
        Assert.Contains("button on", Play.Looks(output, "paintbtn")[0]);
        // Each patch's first look shows its alpha below one.
        foreach (string dirt in new[] { "jala", "jala4", "dusting", "wall1", "wall2" })
            Assert.Matches("alpha (-\\d|0)\\.\\d\\d", Play.Looks(output, dirt)[0]);
        // The broom and the roller finish only with every patch gone, and stop fading a patch once
        // it is gone.
        Assert.Contains("jaru: active", output);
        Assert.Matches("alpha -?0\\.0\\d", Play.Looks(output, "jala")[0]);
        Assert.Matches("alpha -?0\\.0\\d", Play.Looks(output, "wall1")[0]);
        // The next button stays inactive while painting and is active by the time the roller is
        // released.
        Assert.Contains("btnNext: inactive", Play.Looks(output, "btnNext")[0]);
        Assert.Contains("btnNext: active", output);
        Assert.True(UnityEngine.Cursor.visible);
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void EighthToyDoesNotYetFreeGlop()
    {
        // Toy 2 is held over the box, then pressed again in the batch, so only eight distinct toys
        // go in.
        string output = Play.Run(Play.Room("b3"), Play.Hold("2", Box), "look 2",
            Play.DropAll(Box, "2", "3", "4", "5", "6", "7", "8", "9"), "look glop", "look basket", "press glop");
        Assert.Contains("2: active, at (-4.09, -2.09)", output);
        Assert.Contains("collider off", Play.Looks(output, "glop")[0]);
        Assert.Contains("basket: active", output);
        Assert.Contains("glop: nothing to press", output);
    }
}
