/*
 * Runs the bathroom room ("b2") as text commands through Play.Run and checks the text it prints,
 * where each "look" line gives an object's state and refused clicks or presses print a "not
 * clickable" or "nothing to press" line. The first fact walks the room in order: shelf items, the
 * sink and bath layers, then the wiper, jaru, paint and shower tools, each taken up after its
 * button is clicked. The other facts each pin one rule: a held item settles where a dropped one
 * does, mud clears only after the water, and tool buttons refuse clicks before their step.
 */
using Xunit;

public class BathRoomTests
{
    [Fact]
    public void BathroomPlaysFromTheTitleToBtnNext()
    {
        // The "wait 5.1" after the bath-wall drop is just past the delay before wiperbtn takes
        // clicks; the last fact shows that 4.9 seconds is still too early.
        string output = Play.Run(Play.Room("b2"), Play.DropAll("2.5 1", "1", "2", "4"), "wait 1", "look 1", "look 2", "look 4",
            Play.Drop("sink-button", "-1.5 0"), Play.Drop("bath-wall", "-5 -1"), "wait 5.1",
            "look sink-layer", "look sink-water", "look bath-water", "look wiperbtn",
            "click wiperbtn", "wait 1", "press wiper", "move -3 -2 11", "move 0 -2 11", "move 3 -2 11", "release",
            "look water", "look mud", "look water-2", "look jarubtn",
            "click jarubtn", "wait 1", "press jaru", "move 2.5 1.5 11", "move 4.5 0 11", "release",
            "look jala", "look jala1", "look paintbtn",
            "click paintbtn", "wait 1", "press paint", "move -0.8 -0.3 101", "move 1.6 -0.5 101", "move 4 1.5 101", "release",
            "look wall", "look wall1", "look wall3", "look Showerbtn",
            "click Showerbtn", "wait 1", "press ShowerBottle", "move -2.6 -1.5 101", "move 0.5 -0.2 101", "move 3.5 -0.2 101",
            "release", "look crack", "look crack11", "look crack1", "look crack2", "look g1", "look g2", "look g3", "look g4",
            "look ShowerBottle", "look particles11", "look btnNext", "click btnNext");
        // Items dropped at 2.5 1 settle at their own shelf spots, not at the drop point: item 1 at
        // (2.84, 1.04) and item 4 at (1.67, 1.06).
        Assert.Contains("1: active, at (2.84, 1.04), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("2: active, at (2.53, 1.09), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("4: active, at (1.67, 1.06), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        foreach (string layer in new[] { "sink-layer", "sink-water", "bath-water" })
            Assert.Contains("sprite off", Play.Looks(output, layer)[0]);
        foreach (string button in new[] { "wiperbtn", "jarubtn", "paintbtn", "Showerbtn" })
            Assert.Contains("button on", Play.Looks(output, button)[0]);
        foreach (string dirt in new[] { "water", "mud", "water-2", "jala", "jala1", "wall", "wall1", "wall3",
            "crack", "crack11", "crack1", "crack2", "g1", "g2", "g3", "g4" })
            Assert.Matches("alpha (-\\d|0)\\.\\d\\d", Play.Looks(output, dirt)[0]);
        Assert.Contains("ShowerBottle: inactive", output);
        Assert.Contains("particles11: active, at (0.00, 0.00), turned 0.00, particles stopped", output);
        // Cursor.visible is a static field, so this reads whatever the run left it at; here, after
        // the shower step, it is shown again.
        Assert.True(UnityEngine.Cursor.visible);
        Assert.Contains("btnNext: active", output);
        // Clicking btnNext must print "scene Selection" as the very last line of the output.
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void ItemHeldPastItsMoveStaysOnTheShelf()
    {
        string output = Play.Run(Play.Room("b2"), Play.Hold("1", "2.5 1"), "look 1");
        // This is the same (2.84, 1.04) that the first fact gets with a plain drop.
        Assert.Contains("1: active, at (2.84, 1.04)", output);
    }

    [Fact]
    public void WiperClearsMudOnlyAfterTheWater()
    {
        // The first strokes start at x 0 and leave mud and water-2 at alpha 1.00; only the later
        // stroke starting from x -3 brings mud down to 0.50.
        string output = Play.Run(Play.Room("b2"), Play.Drop("bath-wall", "-5 -1"), "wait 5.1", "click wiperbtn", "wait 1",
            "press wiper", "move 0 -2 20", "move 3 -2 20", "look mud", "look water-2", "move -3 -2 11", "move 0 -2 5", "look mud");
        Assert.Contains("alpha 1.00", Play.Looks(output, "mud")[0]);
        Assert.Contains("alpha 1.00", Play.Looks(output, "water-2")[0]);
        // Index 1 is the second look at mud, the one taken after the stroke from x -3.
        Assert.Contains("alpha 0.50", Play.Looks(output, "mud")[1]);
    }

    [Fact]
    public void ToolButtonsCannotBeClickedBeforeTheirStep()
    {
        string output = Play.Run(Play.Room("b2"), "click wiperbtn", "click jarubtn", "click paintbtn", "click Showerbtn",
            Play.Drop("bath-wall", "-5 -1"), "wait 4.9", "click wiperbtn", "wait 0.2", "click wiperbtn", "wait 1", "look wiper");
        foreach (string button in new[] { "wiperbtn", "jarubtn", "paintbtn", "Showerbtn" })
            Assert.Contains(button + ": button not clickable", output);
        // Splitting on the message gives one more piece than it has matches: the two refusals are
        // the click at the start and the one at 4.9 seconds, while the click at 5.1 seconds is
        // taken.
        Assert.Equal(2, output.Split("wiperbtn: button not clickable").Length - 1);
        // One second after the accepted click, the wiper stands at (3.00, 1.00).
        Assert.Contains("wiper: active, at (3.00, 1.00)", output);
    }
}
