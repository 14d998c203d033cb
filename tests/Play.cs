using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player with typed commands and reads what it prints.</summary>
static class Play
{
    public static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Run(new StringReader(string.Join("\n", commands)));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>From the title through the selection screen into the room of that button.</summary>
    public static string Room(string button)
    {
        return "click btn\nwait 2.1\nclick " + button + "\nwait 1.1";
    }

    /// <summary>Press, move to the point, release.</summary>
    public static string Drop(string name, string at)
    {
        return "press " + name + "\nmove " + at + "\nrelease";
    }

    /// <summary>Press, move to the point, hold there past the drop's move, release.</summary>
    public static string Hold(string name, string at)
    {
        return "press " + name + "\nmove " + at + "\nwait 1.5\nrelease";
    }

    public static string DropAll(string at, params string[] names)
    {
        return string.Join("\n", names.Select(name => Drop(name, at)));
    }

    /// <summary>The lines that `look NAME` printed, in order.</summary>
    public static List<string> Looks(string output, string name)
    {
        return output.Split('\n').Where(line => line.StartsWith(name + ": ")).ToList();
    }
}
