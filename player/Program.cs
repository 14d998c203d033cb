/*
 * Runs the game from text commands. It clears the engine, installs Scenes.Build as the scene
 * builder, loads the title scene, then reads lines until the reader runs out. Blank lines and
 * lines starting with # are skipped. Every other line is split on spaces and handed to Command,
 * which turns it into a press, pointer move, release, button click, wait or state printout on the
 * engine. After each command EndCommand loads any scene a script asked for, so scene changes land
 * between commands.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads the title scene, then reads one command a line and turns it into mouse input
/// and frames on the engine stand-in.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        Engine.Clear();
        // LoadScene calls this builder to create the scene's objects, so it has to be set before
        // the first load.
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene("Main");
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Press and click run no frames of their own, so a scene requested by them would
            // otherwise wait; this call loads it before the next line is read.
            Engine.EndCommand();
        }
    }

    static void Command(string[] words)
    {
        string name = words.Length > 1 ? words[1] : null;
        // FindAny also finds inactive objects, so look can report an object that is switched off;
        // a one-word command leaves target null.
        GameObject target = name == null ? null : Engine.FindAny(name);
        // Each case's when guard checks the word count, and for move and wait that the numbers
        // parse. A line that passes no guard, such as "move 1" or a bare "click", leaves the
        // switch and reaches the unknown-command line.
        switch (words[0])
        {
            case "click" when words.Length == 2:
            case "press" when words.Length == 2:
            case "look" when words.Length == 2:
                // Engine.Press returns false when the object is inactive, has no enabled collider
                // or lies outside the camera's view.
                if (target == null)
                    Console.WriteLine(name + ": not found");
                else if (words[0] == "look")
                    Console.WriteLine(Look(target));
                else if (words[0] == "press" && !Engine.Press(target))
                    Console.WriteLine(name + ": nothing to press");
                else if (words[0] == "click")
                    Click(target);
                return;
            case "move" when (words.Length == 3 || words.Length == 4) && Numbers(words, out float[] move):
                Engine.MovePointer(new Vector3(move[0], move[1], 0));
                // An optional third number is a frame count, truncated by the cast: "move 2 -1 30"
                // puts the pointer at (2, -1) and runs 30 frames, while "move 2 -1" runs one.
                Engine.RunFrames(words.Length == 4 ? (int)move[2] : 1);
                return;
            case "release" when words.Length == 1:
                Engine.Release();
                return;
            case "wait" when words.Length == 2 && Numbers(words, out float[] wait):
                // Seconds become frames, rounded: "wait 0.5" runs 30 frames at 60 a second.
                Engine.RunFrames((int)Math.Round(wait[0] * Engine.FramesPerSecond));
                return;
        }
        Console.WriteLine("unknown command: " + string.Join(" ", words));
    }

    static void Click(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        // A button is clicked only when it exists, is enabled and its object is active, parents
        // included.
        if (button == null || !button.enabled || !target.activeInHierarchy)
            Console.WriteLine(target.name + ": button not clickable");
        else
            button.onClick();
    }

    static bool Numbers(string[] words, out float[] numbers)
    {
        // There is one slot per word after the command. Parsing stops at the first word that is
        // not a number, and the invariant culture reads "0.5" the same under any locale.
        numbers = new float[words.Length - 1];
        for (int i = 1; i < words.Length; i++)
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1]))
                return false;
        return true;
    }

    /// <summary>One line of the object's state, of what it has.</summary>
    static string Look(GameObject target)
    {
        // Position and rotation always come first, and each later part appears only when the
        // object has that component. An object with only an enabled collider at (1, 2) gives
        // "name: active, at (1.00, 2.00), turned 0.00, collider on".
        Vector3 at = target.transform.position;
        string line = target.name + ": " + (target.activeInHierarchy ? "active" : "inactive")
            + ", at (" + Number(at.x) + ", " + Number(at.y) + "), turned " + Number(target.transform.eulerAngles.z);
        SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
        if (sprite != null)
            line += ", sprite " + OnOff(sprite.enabled) + " alpha " + Number(sprite.color.a) + " order " + sprite.sortingOrder;
        // Engine.Collider looks for a 2D collider first and falls back to a 3D one.
        Behaviour collider = Engine.Collider(target);
        if (collider != null)
            line += ", collider " + OnOff(collider.enabled);
        if (target.GetComponent<Animator>() != null)
            line += ", animator " + OnOff(target.GetComponent<Animator>().enabled);
        if (target.GetComponent<Button>() != null)
            line += ", button " + OnOff(target.GetComponent<Button>().enabled);
        if (target.GetComponent<AudioSource>() != null)
            line += ", sound " + (target.GetComponent<AudioSource>().isPlaying ? "playing" : "silent");
        if (target.GetComponent<ParticleSystem>() != null)
            line += ", particles " + (target.GetComponent<ParticleSystem>().isPlaying ? "playing" : "stopped");
        return line;
    }

    static string OnOff(bool on)
    {
        return on ? "on" : "off";
    }

    static string Number(float value)
    {
        // Adding zero turns a rounded -0 into 0.
        return (Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
    }
}
