/*
 * Runs the clothesline ("b5") and checks its printed state lines. The five garments h1 to h5 are
 * dropped near 1 0 and hang at fixed slots, filled in the order the drops count. A hand shows at
 * the start and goes off once all five garments hang, and then CtoGarden turns on and loads
 * Selection.
 */
using UnityEngine;
using Xunit;

public class HangingTests
{
    [Fact]
    public void ClotheslinePlaysFromTheTitleToCtoGarden()
    {
        string output = Play.Run(Play.Room("b5"), "wait 1", "look hand", "look CtoGarden",
            Play.Drop("h3", "1 0"), Play.Drop("h1", "1 0"), Play.Drop("h5", "1 0"), Play.Drop("h2", "1 0"),
            Play.Drop("h4", "1 0"), "wait 1", "look h3", "look h1", "look h5", "look h2", "look h4",
            "look hand", "look CtoGarden", "click CtoGarden");
        // After one second, before any garment is dropped, the hand sits at (-0.64, -1.49) turned
        // -90, and CtoGarden is still off.
        Assert.Contains("hand: active, at (-0.64, -1.49), turned -90.00", output);
        Assert.Contains("CtoGarden: inactive", output);
        // The slots fill in drop order, left to right: h3 is dropped first and takes x -2.70, and
        // h4 is dropped last and takes x 3.10.
        Assert.Contains("h3: active, at (-2.70, -0.60), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("h1: active, at (-1.10, -0.40), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("h5: active, at (0.50, -0.30), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("h2: active, at (1.80, -0.20), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("h4: active, at (3.10, 0.10), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("hand: inactive", output);
        Assert.Contains("CtoGarden: active", output);
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void GarmentReleasedOutsideTheBoxGoesBackUncounted()
    {
        string output = Play.Run(Play.Room("b5"), "look h2", Play.Drop("h2", "-3 0"), "wait 1", "look h2",
            Play.Drop("h4", "1 0"), "wait 1", "look h4");
        Assert.Equal(Play.Looks(output, "h2")[0], Play.Looks(output, "h2")[1]);
        // h2 dropped at -3 0 returns unchanged and is not counted, so h4, the next drop, takes the
        // first slot at (-2.70, -0.60).
        Assert.Contains("h4: active, at (-2.70, -0.60)", output);
    }

    [Fact]
    public void GarmentHeldPastItsMoveStaysHung()
    {
        string output = Play.Run(Play.Room("b5"), Play.Hold("h3", "1 0"), "look h3");
        Assert.Contains("h3: active, at (-2.70, -0.60)", output);
    }

    [Fact]
    public void GarmentKnownByTheNameHClothesIsCountedAndHung()
    {
        Play.Run(Play.Room("b5"));
        GameObject garment = Engine.FindAny("h1");
        // Renamed "hClothes" with the tag cleared, the garment is still counted, to 1, and hung at
        // the first slot.
        garment.name = "hClothes";
        garment.tag = "Untagged";
        DragExample.Drop(garment, 1, 0);
        Engine.RunFrames(Engine.FramesPerSecond);
        Assert.Equal(1, GameManager.Instance.hClothes);
        Assert.Equal("(-2.70, -0.60)", DragExample.At(garment));
    }

    [Fact]
    public void ClotheslineChosenAgainStartsItsCountFresh()
    {
        // After a full run, CtoGarden, and then b5 picked again, a single drop of h1 lands at the
        // first slot, so the count restarts from zero.
        string output = Play.Run(Play.Room("b5"), Play.DropAll("1 0", "h3", "h1", "h5", "h2", "h4"), "wait 1",
            "click CtoGarden", "wait 2.1", "click b5", "wait 1.1", Play.Drop("h1", "1 0"), "wait 1", "look h1");
        Assert.Contains("h1: active, at (-2.70, -0.60)", output);
    }
}
