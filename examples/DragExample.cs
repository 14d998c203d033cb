using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Drives the three drag components that no scene uses, Drag, Animal_Drag and Hanging_Drag, on the
/// engine stand-in: a press, a move and a release each, and prints what happens.
/// </summary>
public static class DragExample
{
    public static void Main()
    {
        Clear();
        Drag drag = Item<Drag>("drag", -5, 3);
        drag.ActionDownEvent += () => Console.WriteLine("drag: down");
        drag.ActionMoveEvent += () => Console.WriteLine("drag: move");
        drag.ActionUpEvent += () => Console.WriteLine("drag: up");
        Drop(drag.gameObject, 2, 2);
        Console.WriteLine("drag dropped at " + At(drag.gameObject));

        Animal_Drag animal = Item<Animal_Drag>("animal", -5, -3);
        animal.ActionUpEvent += () => Console.WriteLine("animal: up at " + At(animal.gameObject));
        Drop(animal.gameObject, 3, -2);
        Console.WriteLine("animal back at " + At(animal.gameObject));

        for (int tag = 1; tag <= 2; tag++)
        {
            GameObject garment = Garment(tag.ToString(), 2 * tag);
            Drop(garment, 0, 0);
            Engine.RunFrames(Engine.FramesPerSecond);
            Console.WriteLine("garment " + tag + " at " + At(garment) + ", collider "
                + (garment.GetComponent<BoxCollider2D>().enabled ? "on" : "off"));
        }
    }

    /// <summary>An empty world with a camera.</summary>
    public static void Clear()
    {
        Engine.Clear();
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
    }

    public static T Item<T>(string name, float x, float y) where T : MonoBehaviour, new()
    {
        GameObject item = new GameObject(name);
        item.transform.position = new Vector3(x, y, 0);
        item.AddComponent<BoxCollider>();
        return item.AddComponent<T>();
    }

    /// <summary>A garment for the clothesline: its tag is its place in the order.</summary>
    public static GameObject Garment(string tag, float x)
    {
        GameObject garment = Item<Hanging_Drag>("garment" + tag, x, -3.5f).gameObject;
        garment.tag = tag;
        garment.AddComponent<BoxCollider2D>();
        return garment;
    }

    public static void Drop(GameObject item, float x, float y)
    {
        Engine.Press(item);
        Engine.MovePointer(new Vector3(x, y, 0));
        Engine.RunFrames(1);
        Engine.Release();
    }

    public static string At(GameObject item)
    {
        Vector3 at = item.transform.position;
        return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", at.x, at.y);
    }
}
