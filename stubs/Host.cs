// Not Unity's: the host's part of the stand-in engine, used only by tests and the example. It plays
// what the engine and the player would do in a scene: run the clock's frames, press, drag and
// release the pointer on an object, and touch or part two objects' colliders.
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>Seconds a frame.</summary>
    public const float FrameTime = 0.02f;

    static GameObject pressed;

    /// <summary>An empty engine: no objects, tweens or coroutines, the clock at 0, no scene.</summary>
    public static void Reset()
    {
        Engine.Reset();
        pressed = null;
    }

    /// <summary>One frame: pending Starts, Updates, tweens, due coroutines, then destruction.</summary>
    public static void Frame() => Engine.Frame(FrameTime);

    /// <summary>Runs frames until the clock has moved the given number of seconds.</summary>
    public static void Run(float seconds)
    {
        for (double end = Engine.time + seconds - Engine.Epsilon; Engine.time < end;) Frame();
    }

    /// <summary>Presses the pointer on the object at a screen point; it reaches only an active object with an enabled collider.</summary>
    public static bool Press(GameObject target, Vector3 point)
    {
        Input.mousePosition = point;
        var collider = target.GetComponent<Collider>();
        pressed = target.activeInHierarchy && collider != null && collider.enabled ? target : null;
        return Deliver(pressed, "OnMouseDown", null);
    }

    /// <summary>Moves the held pointer; OnMouseDrag goes to the object that was pressed.</summary>
    public static void DragTo(Vector3 point)
    {
        Input.mousePosition = point;
        Deliver(pressed, "OnMouseDrag", null);
    }

    public static void Release()
    {
        Deliver(pressed, "OnMouseUp", null);
        pressed = null;
    }

    /// <summary>When both are active with enabled colliders, each side gets OnTriggerEnter with the other's collider.</summary>
    public static bool Touch(GameObject a, GameObject b) => Trigger(a, b, "OnTriggerEnter");

    public static bool Part(GameObject a, GameObject b) => Trigger(a, b, "OnTriggerExit");

    static bool Trigger(GameObject a, GameObject b, string message)
    {
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null || !ca.enabled || !cb.enabled) return false;
        Deliver(a, message, cb);
        return Deliver(b, message, ca);
    }

    static bool Deliver(GameObject target, string message, object arg)
    {
        if (target == null) return false;
        foreach (var mb in target.Behaviours())
            if (!mb.destroyed) Engine.Send(mb, message, arg);
        Engine.Flush();
        return true;
    }
}
