// Replacement of the iTween plug-in (not the plug-in), written from the game's calls: MoveTo,
// RotateTo, RotateBy and ScaleTo as linear tweens, each a component stepped by the frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }

    /// <summary>Every ease is linear here.</summary>
    public enum EaseType { linear }

    string kind;
    Hashtable args;
    float elapsed, delay, time;
    bool begun;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        // An odd-length argument list drops its last unpaired value here, so ("time", 1, "delay")
        // gives only time 1; iTween itself logs an error and returns null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "MoveTo", args); }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "RotateTo", args); }

    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "RotateBy", args); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "ScaleTo", args); }

    /// <summary>Ends every tween on the object.</summary>
    public static void Stop(GameObject target)
    {
        iTween tween;
        while ((tween = target.GetComponent<iTween>()) != null)
            Engine.Remove(tween);
    }

    /// <summary>
    /// A new tween replaces a running one of the same kind, unless it is the same tween asked again.
    /// </summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (Component component in target.components.ToArray())
            if (component is iTween running && running.kind == kind)
            {
                if (Same(running.args, args))
                    return;
                Engine.Remove(running);
            }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = tween.Number("delay", 0);
    }

    static bool Same(Hashtable a, Hashtable b)
    {
        if (a.Count != b.Count)
            return false;
        foreach (DictionaryEntry entry in a)
            if (!b.ContainsKey(entry.Key) || !Equals(b[entry.Key], entry.Value))
                return false;
        return true;
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

    Vector3 Value
    {
        get
        {
            if (kind == "MoveTo")
                return Local ? transform.localPosition : transform.position;
            return kind == "ScaleTo" ? transform.localScale : transform.eulerAngles;
        }
        set
        {
            if (kind == "MoveTo" && Local)
                transform.localPosition = value;
            else if (kind == "MoveTo")
                transform.position = value;
            else if (kind == "ScaleTo")
                transform.localScale = value;
            else
                transform.eulerAngles = value;
        }
    }

    Vector3 Target()
    {
        switch (kind)
        {
            case "MoveTo": return (Vector3)args["position"];
            case "ScaleTo": return (Vector3)args["scale"];
            case "RotateBy": return from + new Vector3(0, 0, Number("z", 0));
            default: return args.ContainsKey("rotation") ? (Vector3)args["rotation"] : new Vector3(from.x, from.y, Number("z", from.z));
        }
    }

    void Update()
    {
        elapsed += 1f / Engine.FramesPerSecond;
        if (elapsed < delay)
            return;
        if (!begun)
        {
            begun = true;
            from = Value;
            to = Target();
            Vector3 d = to - from;
            float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            time = args.ContainsKey("speed") ? distance / Number("speed", 1) : Number("time", 1);
        }
        float t = time <= 0 ? 1 : (elapsed - delay) / time;
        LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.loop)
            t %= 1;
        else if (loop == LoopType.pingPong)
            t = 1 - Math.Abs(t % 2 - 1);
        else if (t >= 1)
        {
            Value = to;
            Engine.Remove(this);
            return;
        }
        Value = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
    }
}
