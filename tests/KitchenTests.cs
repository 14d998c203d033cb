/*
 * Runs the kitchen ("b7") and checks its printed state lines. Each of four dishes goes through
 * Wash and is then dropped on the rack at 2.5 -1.5. Items 1 to 4 then go onto the shelf at -3 1.5.
 * btnToMain turns on at the end, and its click prints an ad line, loads Main and then prints a
 * banner line.
 */
using Xunit;

public class KitchenTests
{
    /// <summary>The dish into the sink, soap, scrub till the foam is full, water on and off.</summary>
    static string Wash(string dish)
    {
        return Play.Drop(dish, "0 -2") + "\n" + Play.Drop("shampo", "-4.5 -1.8") + "\nwait 1.1\npress sponch\nmove -0.6 -2 26\n"
            + "release\nlook " + dish + "1\nwait 1.1\n" + Play.Drop("handle", "0 -0.6") + "\nwait 6.1\n"
            + Play.Drop("handleOff", "0.6 -0.6") + "\nwait 3.1";
    }

    [Fact]
    public void KitchenPlaysFromTheTitleToBtnToMainAndBackToMain()
    {
        string output = Play.Run(Play.Room("b7"), "look btnToMain", "look bowl", "wait 8", "look character",
            Wash("glass"), "look glass1", Play.Drop("glass1", "2.5 -1.5"), "press glass1", Wash("bowl"),
            Play.Drop("bowl1", "2.5 -1.5"),
            Wash("pot"), Play.Drop("pot1", "2.5 -1.5"), Wash("cup"), "look cup1", Play.Drop("cup1", "2.5 -1.5"),
            "wait 1", "look glass1", "look pot1", "look 1", Play.Hold("1", "-3 1.5"), "look 1",
            Play.DropAll("-3 1.5", "1", "2", "3"), "wait 1.5", "look c1", Play.Drop("4", "-3 1.5"), "wait 1.5",
            "look 4", "look c1", "look d1", "look btnToMain", "click btnToMain");
        Assert.Contains("btnToMain: inactive", output);
        Assert.Contains("bowl: active, at (3.80, 2.50), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("character: active, at (2.00, -0.50)", output);
        // Index 0 is the look taken inside Wash, before the water handle is turned on: sprite on,
        // collider off.
        foreach (string dish in new[] { "glass1", "bowl1", "pot1", "cup1" })
            Assert.Contains("sprite on alpha 1.00 order 0, collider off", Play.Looks(output, dish)[0]);
        // The second look of glass1 and cup1 comes after Wash has finished, and by then the
        // collider is on, so the dish can be picked for the rack.
        Assert.Contains("collider on", Play.Looks(output, "glass1")[1]);
        Assert.Contains("collider on", Play.Looks(output, "cup1")[1]);
        // One second after cup1 goes to the rack, glass1 and pot1 have their sprites off at the
        // rack.
        Assert.Contains("glass1: active, at (2.53, -1.52), turned 0.00, sprite off", output);
        Assert.Contains("pot1: active, at (3.88, -1.68), turned 0.00, sprite off", output);
        Assert.Contains("1: active, at (1.00, 3.50), turned 0.00, sprite on alpha 1.00 order 0, collider on", output);
        // A dish on the rack and an item on the shelf stay there and can't be taken again.
        Assert.Contains("glass1: nothing to press", output);
        // Item 1 held at -3 1.5 settles at (-2.94, 2.18).
        Assert.Contains("1: active, at (-2.94, 2.18)", Play.Looks(output, "1")[1]);
        Assert.Contains("1: nothing to press", output);
        Assert.Contains("sprite off", Play.Looks(output, "c1")[0]);
        Assert.Contains("4: active, at (-3.87, 1.67)", output);
        // c1 is still off after items 1 to 3 and turns on, at (-0.20, -1.50), once item 4 is
        // placed.
        Assert.Contains("c1: active, at (-0.20, -1.50), turned 0.00, sprite on", Play.Looks(output, "c1")[1]);
        Assert.Contains("d1: active, at (-3.00, 1.50), turned 0.00, sprite off", output);
        Assert.Contains("btnToMain: active", output);
        // The output must end with the ad line, then the Main scene load, then the banner line.
        Assert.EndsWith("ad: unity ad\nscene Main\nad: banner TOP_CENTER\n", output);
    }

    [Fact]
    public void ScrubRemovesOnlyTheMudOfTheDishInTheSink()
    {
        string output = Play.Run(Play.Room("b7"), Play.Drop("glass", "0 -2"), "look glass-mud1",
            Play.Drop("shampo", "-4.5 -1.8"), "wait 1.1", "press sponch", "move -0.6 -2 20", "look glass-mud1",
            "move -0.6 -2 6", "release", "look glass-mud1", "look bowl-mud", "look bubble");
        Assert.Contains("sprite on", Play.Looks(output, "glass-mud1")[0]);
        Assert.Contains("sprite on", Play.Looks(output, "glass-mud1")[1]);
        Assert.Contains("sprite off", Play.Looks(output, "glass-mud1")[2]);
        // bowl-mud still shows, so the scrub touches only the mud of the dish in the sink.
        Assert.Contains("bowl-mud: active, at (3.80, 2.50), turned 0.00, sprite on", output);
        Assert.Contains("alpha 1.04", Play.Looks(output, "bubble")[0]);
    }
}
