/*
 * Drives the laundry room through the text player: the door, five garments into the drum, the
 * water pipe, the soap bottle, the start and stop buttons, unloading into the basket and the exit
 * button. Each test runs one command script and checks the lines its look commands printed, so any
 * assertion picked by index depends on the order of looks in the script.
 */
using Xunit;

public class LaundaryTests
{
    /// <summary>
    /// Drop points for the drum and, later, the basket; a loaded garment settles at its own spot,
    /// about (3.22, -1.19) in the drum, not at the drop point.
    /// </summary>
    const string Drum = "3 -1", Basket = "-0.5 -2";

    /// <summary>Door open, clothes in, water and soap in, then the wash started.</summary>
    static readonly string Washing = Play.Room("b4") + "\n" + Play.Drop("frontCap", "2.7 -1.2") + "\n"
        + Play.DropAll(Drum, "1", "2", "3", "4", "5") + "\nwait 1\n" + Play.Drop("pipe", "-3 -0.83") + "\nwait 4.1\n"
        + Play.Drop("bottel", "2 1") + "\nwait 4.1\n" + Play.Drop("mbutton1", "5 2");

    [Fact]
    public void LaundryPlaysFromTheTitleToLaundryNext()
    {
        string output = Play.Run(Play.Room("b4"), Play.Drop("frontCap", "2.7 -1.2"), "look frontCapOpen", "look 1",
            Play.DropAll(Drum, "1", "2", "3", "4", "5"), "wait 1", "look 5", "look frontCap", "look pipe",
            Play.Drop("pipe", "-3 -0.83"), "wait 1.1", "look machine-water", "wait 3", "look bottel",
            Play.Drop("bottel", "2 1"), "wait 1.1", "look inwashing-bubble", "wait 3", "look mbutton1",
            Play.Drop("mbutton1", "5 2"), "look mbutton1", "wait 5", "look mbutton2",
            Play.Drop("mbutton2", "5 1"), "look 11", "wait 1", "look frontCapOpen", "look 11",
            Play.DropAll(Basket, "11", "12", "13", "14", "15"), "wait 1", "look 15", "look laundryNext", "click laundryNext");
        // The first look of the open door comes right after the door is dragged; the second comes
        // only after the stop button and a one-second wait.
        Assert.Contains("sprite on", Play.Looks(output, "frontCapOpen")[0]);
        Assert.Contains("collider on", Play.Looks(output, "1")[0]);
        Assert.Contains("5: active, at (3.22, -1.19)", output);
        Assert.Contains("frontCap: active, at (2.70, -1.20), turned 0.00, sprite on", output);
        // The pipe was dropped at x -3 but reads -3.60, so after use it rests away from its drop
        // point.
        Assert.Contains("pipe: active, at (-3.60, -0.83)", output);
        Assert.Contains("machine-water: active, at (2.70, -1.20), turned 0.00, sprite on", output);
        Assert.Contains("collider on", Play.Looks(output, "bottel")[0]);
        Assert.Contains("inwashing-bubble: active, at (2.70, -1.20), turned 0.00, sprite on", output);
        Assert.Contains("collider on", Play.Looks(output, "mbutton1")[0]);
        Assert.Contains("mbutton1: inactive", output);
        Assert.Contains("collider on", Play.Looks(output, "mbutton2")[0]);
        // Right after the stop, garment 11 is hidden and cannot be pressed; after one second, with
        // the door shown open again, it is visible and pressable.
        Assert.Contains("sprite off alpha 1.00 order 0, collider off", Play.Looks(output, "11")[0]);
        Assert.Contains("sprite on", Play.Looks(output, "frontCapOpen")[1]);
        Assert.Contains("sprite on alpha 1.00 order 0, collider on", Play.Looks(output, "11")[1]);
        // A garment in the basket keeps its sprite but loses its collider, so it cannot be dragged
        // out again.
        Assert.Contains("15: active, at (-0.46, -2.11), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("laundryNext: active", output);
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void LoadedGarmentStaysInTheDrumAndCountsOnce()
    {
        // Garment 1 is held over the drum past its settle time, then pressed again in the batch:
        // that press finds nothing, and with only four distinct garments loaded the frontCap
        // sprite stays off.
        string output = Play.Run(Play.Room("b4"), Play.Drop("frontCap", "2.7 -1.2"), Play.Hold("1", Drum), "look 1",
            Play.DropAll(Drum, "1", "2", "3", "4"), "wait 1", "look frontCap");
        Assert.Contains("1: active, at (3.22, -1.19)", output);
        Assert.Contains("1: nothing to press", output);
        Assert.Contains("frontCap: active, at (2.70, -1.20), turned 0.00, sprite off", output);
    }

    [Fact]
    public void StartButtonThatHidesItselfGivesTheCursorBack()
    {
        // The washing script ends by dropping the start button, which goes inactive.
        Play.Run(Washing);
        Assert.True(UnityEngine.Cursor.visible);
    }

    [Fact]
    public void DrumsTurnWhileWashingAndStandStillAfterTheStop()
    {
        string output = Play.Run(Washing, "wait 0.1", "look m2", "wait 0.1", "look m2", "wait 5",
            Play.Drop("mbutton2", "5 1"), "look m2", "wait 1", "look m2", "look frontCap");
        var drum = Play.Looks(output, "m2");
        Assert.NotEqual(drum[0], drum[1]);
        Assert.Contains("sprite on", drum[1]);
        // After the stop, the only allowed change between the two looks a second apart is the
        // sprite going from on to off.
        Assert.Equal(drum[2].Replace("sprite on", "sprite off"), drum[3]);
    }
}
