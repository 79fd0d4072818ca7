// Stand-in for the iTween tweening library: a small working replacement written from the scripts'
// calls, with only the members they use. A tween runs on the engine's clock from the current value
// and ends exactly on the target; the ease curve is linear whatever easetype asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeInOutBack, easeInOutElastic, easeInElastic }

    public enum LoopType { none, loop, pingPong }

    internal enum Kind { Move, Rotate, Scale }

    internal sealed class Tween
    {
        public GameObject target;
        public Kind kind;
        public bool local;
        public Vector3 from, to;
        public float time, elapsed;
        public bool pingPong;
        public string oncomplete;
        public GameObject oncompletetarget;
    }

    internal static readonly List<Tween> tweens = new List<Tween>();

    /// <summary>Keys match in any case ("Position" is "position").</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Add(target, Kind.Move, "position", args);
    public static void RotateTo(GameObject target, Hashtable args) => Add(target, Kind.Rotate, "rotation", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Add(target, Kind.Scale, "scale", args);

    /// <summary>Ends every tween on the object where it stands.</summary>
    public static void Stop(GameObject target) => tweens.RemoveAll(t => t.target == target);

    static void Add(GameObject target, Kind kind, string key, Hashtable args)
    {
        if (target == null) throw new NullReferenceException("iTween needs a target object.");
        var tween = new Tween
        {
            target = target,
            kind = kind,
            local = args.ContainsKey("islocal") && (bool)args["islocal"],
            time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f,
            pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong,
            oncomplete = args["oncomplete"] as string,
            oncompletetarget = args["oncompletetarget"] as GameObject ?? target,
        };
        tween.from = Get(tween);
        Vector3 to = args.ContainsKey(key) ? (Vector3)args[key] : tween.from;
        if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
        tween.to = to;
        tweens.RemoveAll(t => t.target == target && t.kind == kind);
        tweens.Add(tween);
    }

    static Vector3 Get(Tween t)
    {
        var tr = t.target.transform;
        switch (t.kind)
        {
            case Kind.Move: return t.local ? tr.localPosition : tr.position;
            case Kind.Rotate: return tr.localEulerAngles;
            default: return tr.localScale;
        }
    }

    static void Set(Tween t, Vector3 value)
    {
        var tr = t.target.transform;
        switch (t.kind)
        {
            case Kind.Move:
                if (t.local) tr.localPosition = value; else tr.position = value;
                break;
            case Kind.Rotate: tr.localEulerAngles = value; break;
            default: tr.localScale = value; break;
        }
    }

    /// <summary>Moves every running tween on by one frame; a finished one sends its oncomplete.</summary>
    internal static void Advance(float deltaTime)
    {
        tweens.RemoveAll(t => t.target == null);
        foreach (var t in tweens.ToList().Where(t => t.target.activeInHierarchy))
        {
            t.elapsed += deltaTime;
            float progress = t.time <= 0f ? 1f : t.elapsed / t.time;
            if (t.pingPong)
            {
                float phase = progress % 2f;
                progress = phase > 1f ? 2f - phase : phase;
            }
            else if (progress >= 1f - 1e-4f)
            {
                tweens.Remove(t);
                Set(t, t.to);
                if (t.oncomplete != null) t.oncompletetarget.SendMessage(t.oncomplete);
                continue;
            }
            Set(t, t.from + (t.to - t.from) * progress);
        }
    }
}
