/*
 * Runs the garden ("b6") from scripted drops and checks the printed state lines. Fruit can be
 * picked only after basket_back is placed, and once nine fruits are in, the fruit and the basket
 * go off. The fence, wood, vas and leg pieces are then placed while the background scrolls.
 * slide-upper and boy come last, before CtoKitchen loads Selection.
 */
using Xunit;

public class GardenTests
{
    /// <summary>
    /// Fruits dropped here settle relative to basket_back: with basket_back at (-3.20, -2.30),
    /// fruit 1 sits at (-3.22, -2.11).
    /// </summary>
    const string Basket = "-3 -1";

    [Fact]
    public void GardenPlaysFromTheTitleToCtoKitchen()
    {
        // After the ninth fruit the background scrolls to x 4.77, and after the leg to x -3.4; the
        // pieces on it are dropped by their local positions.
        string output = Play.Run(Play.Room("b6"), "look 1", Play.Drop("basket_back", "-3.2 -2.3"), "wait 1",
            "look basket_back", "look 1", Play.DropAll(Basket, "1", "2", "3", "4", "5", "6", "7", "8", "9"),
            "look 9", "look basket_back", "look fence", "wait 4", "look bg",
            Play.Drop("fence", "2.77 0"), Play.Drop("fence1", "1.27 0"), Play.Drop("vas", "0 0"),
            Play.Drop("wood", "2.77 -0.5"), Play.Drop("wood1", "2.77 -0.5"), Play.Drop("leg", "3.77 -1"), "wait 4",
            "look bg", "look fence", "look vas", "look wood1", "look leg",
            Play.Drop("slide-upper", "1.1 0.5"), Play.Drop("boy", "1.1 -2.5"), "look CtoKitchen", "wait 4.1",
            "look slide-upper", "look boy", "click CtoKitchen");
        Assert.Contains("collider off", Play.Looks(output, "1")[0]);
        Assert.Contains("basket_back: active, at (-3.20, -2.30), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        // Fruit 1 has its collider off before basket_back is placed and on after, so the basket
        // must come first.
        Assert.Contains("collider on", Play.Looks(output, "1")[1]);
        Assert.Contains("9: inactive", output);
        // Once fruit 9 is dropped, both fruit 9 and basket_back are off at the next looks.
        Assert.Contains("basket_back: inactive", output);
        Assert.Contains("collider on", Play.Looks(output, "fence")[0]);
        Assert.Contains("bg: active, at (4.77, 0.00)", output);
        Assert.Contains("bg: active, at (-3.40, 0.00)", output);
        // These world positions are read after the background has scrolled to x -3.4; fence ends
        // turned 70 degrees and leg 90.
        Assert.Contains("fence: active, at (-7.01, 0.08), turned 70.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("vas: active, at (-10.40, -2.00), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("wood1: active, at (-5.59, -0.17), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("leg: active, at (-4.54, -1.59), turned 90.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("CtoKitchen: active", output);
        Assert.Contains("slide-upper: active, at (1.30, 1.28), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.Contains("boy: active, at (-1.08, -1.78), turned 0.00, sprite on alpha 1.00 order 0, collider off", output);
        Assert.EndsWith("scene Selection\n", output);
    }

    [Fact]
    public void FruitHeldPastItsMoveStaysInTheBasket()
    {
        string output = Play.Run(Play.Room("b6"), Play.Drop("basket_back", "-3.2 -2.3"), Play.Hold("1", Basket),
            "look 1");
        // This is the spot a plain drop gives: (-3.22, -2.11), just above basket_back.
        Assert.Contains("1: active, at (-3.22, -2.11)", output);
    }

    [Fact]
    public void FruitInTheBasketMovesWithIt()
    {
        // The sixth fruit starts the background's scroll, which carries the basket.
        string output = Play.Run(Play.Room("b6"), Play.Drop("basket_back", "-3.2 -2.3"),
            Play.DropAll(Basket, "1", "2", "3", "4", "5", "6"), "wait 1", "look basket_back", "look 1", "look 7",
            "wait 3", "look basket_back", "look 1", "look 7");
        Assert.Contains("basket_back: active, at (-3.20, -2.30)", output);
        Assert.Contains("1: active, at (-3.22, -2.11)", output);
        Assert.Contains("basket_back: active, at (-4.05, -2.30)", output);
        // basket_back moves by -0.85 in x, from -3.20 to -4.05, and fruit 1 moves the same, from
        // -3.22 to -4.07, keeping its offset of -0.02, 0.19.
        Assert.Contains("1: active, at (-4.07, -2.11)", output);
        // Fruit 7 is not in the basket, so its two looks match.
        Assert.Equal(Play.Looks(output, "7")[0], Play.Looks(output, "7")[1]);
    }
}
