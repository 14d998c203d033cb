/*
 * Builds small scenes through the DragExample helpers and drives them with drops or Engine's
 * press, pointer and frame calls, reading positions as "(x, y)" text. Each fact starts with
 * DragExample.Clear. The facts cover Drag, which stays where it is dropped, and Animal_Drag, which
 * snaps back. They also cover hanging garments, which lock at slots in drop order and share the
 * count GameManager.Instance.hClothes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DragTests
{
    [Fact]
    public void DragFollowsThePointerStaysWhereDroppedAndRaisesItsEvents()
    {
        DragExample.Clear();
        Drag drag = DragExample.Item<Drag>("drag", -5, 3);
        // This first drop runs before any handler is attached, so seen records only the second
        // drop.
        DragExample.Drop(drag.gameObject, 2, 2);
        Assert.Equal("(2.00, 2.00)", DragExample.At(drag.gameObject));
        List<string> seen = new List<string>();
        drag.ActionDownEvent += () => seen.Add("down");
        drag.ActionMoveEvent += () => seen.Add("move " + DragExample.At(drag.gameObject));
        drag.ActionUpEvent += () => seen.Add("up");
        DragExample.Drop(drag.gameObject, -1, 0.5f);
        // One drop raises down, then one move with the pointer already at the target, then up, in
        // that order.
        Assert.Equal(new[] { "down", "move (-1.00, 0.50)", "up" }, seen);
        Assert.Equal("(-1.00, 0.50)", DragExample.At(drag.gameObject));
    }

    [Fact]
    public void AnimalDragRaisesItsEventsAndSnapsBack()
    {
        DragExample.Clear();
        Animal_Drag animal = DragExample.Item<Animal_Drag>("animal", -5, -3);
        List<string> seen = new List<string>();
        animal.ActionDownEvent += () => seen.Add("down");
        animal.ActionMoveEvent += () => seen.Add("move " + DragExample.At(animal.gameObject));
        animal.ActionUpEvent += () => seen.Add("up");
        DragExample.Drop(animal.gameObject, 3, -2);
        Assert.Equal(new[] { "down", "move (3.00, -2.00)", "up" }, seen);
        // The events match those of Drag, but the animal ends back at its start (-5, -3).
        Assert.Equal("(-5.00, -3.00)", DragExample.At(animal.gameObject));
    }

    [Fact]
    public void HangingDragLocksGarmentsInTurnAtTheirSlots()
    {
        DragExample.Clear();
        GameObject first = DragExample.Garment("1", 2), second = DragExample.Garment("2", 4);
        // Dropped in turn, garment 1 takes slot (-2.70, -0.60) and garment 2 takes slot (-1.10,
        // -0.40), the slots h3 and h1 take in HangingTests, and both colliders go off.
        DragExample.Drop(first, 0, 0);
        DragExample.Drop(second, 0, 0);
        // A full second of frames lets the moves finish before positions are read.
        Engine.RunFrames(Engine.FramesPerSecond);
        Assert.Equal("(-2.70, -0.60)", DragExample.At(first));
        Assert.Equal("(-1.10, -0.40)", DragExample.At(second));
        Assert.False(first.GetComponent<BoxCollider2D>().enabled);
        Assert.False(second.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void HangingDragGarmentHeldPastItsMoveStaysAtItsSlot()
    {
        DragExample.Clear();
        GameObject first = DragExample.Garment("1", 2);
        Engine.Press(first);
        Engine.MovePointer(new Vector3(0, 0, 0));
        // The pointer stays down for 90 frames before the release, and the garment still ends at
        // its slot.
        Engine.RunFrames(90);
        Engine.Release();
        Assert.Equal("(-2.70, -0.60)", DragExample.At(first));
    }

    [Fact]
    public void HangingDragGarmentDroppedOutOfTurnGoesBackButIsCounted()
    {
        DragExample.Clear();
        GameObject second = DragExample.Garment("2", 4);
        DragExample.Drop(second, 0, 0);
        // Dropped first, garment 2 goes back to (4.00, -3.50) with its collider on, yet hClothes
        // is now 1, so its next drop counts as second in turn and hangs it at (-1.10, -0.40).
        Engine.RunFrames(Engine.FramesPerSecond);
        Assert.Equal("(4.00, -3.50)", DragExample.At(second));
        Assert.True(second.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, GameManager.Instance.hClothes);
        DragExample.Drop(second, 0, 0);
        Engine.RunFrames(Engine.FramesPerSecond);
        Assert.Equal("(-1.10, -0.40)", DragExample.At(second));
    }
}
