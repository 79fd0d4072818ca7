using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for a test: a fresh engine, and the objects that a scene would hold, made
/// by name, each with the components that the scripts ask for, all active and enabled.
/// </summary>
public abstract class SceneTest
{
    readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

    protected SceneTest()
    {
        Host.Reset();
    }

    /// <summary>Makes each object not made yet; "parent/child" makes child under parent.</summary>
    protected void Make(params string[] paths)
    {
        foreach (var path in paths)
        {
            GameObject parent = null;
            foreach (var name in path.Split('/'))
            {
                if (!made.TryGetValue(name, out var go))
                {
                    made[name] = go = new GameObject(name);
                    go.AddComponent<SpriteRenderer>();
                    go.AddComponent<SpriteMask>();
                    go.AddComponent<Animator>();
                    go.AddComponent<AudioSource>();
                    go.AddComponent<ParticleSystem>();
                    go.AddComponent<BoxCollider>();
                    go.AddComponent<Canvas>();
                    go.AddComponent<Button>();
                    go.AddComponent<Text>();
                    go.AddComponent<Image>();
                    if (parent != null) go.transform.parent = parent.transform;
                }
                parent = go;
            }
        }
    }

    /// <summary>An object made by name, active or not.</summary>
    protected GameObject O(string name) => made[name];

    protected void Inactive(params string[] names)
    {
        foreach (var name in names) O(name).SetActive(false);
    }

    /// <summary>Adds T to each named object.</summary>
    protected void Add<T>(params string[] names) where T : MonoBehaviour, new()
    {
        foreach (var name in names) O(name).AddComponent<T>();
    }

    /// <summary>
    /// Adds the scene script on an object of its own and fills its inspector fields: each object
    /// field with the object of the field's name, each sprite or particle list with blank ones.
    /// </summary>
    protected T Script<T>(string objectName = null) where T : MonoBehaviour, new()
    {
        Make(objectName ?? typeof(T).Name);
        var script = O(objectName ?? typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                Make(field.Name);
                field.SetValue(script, O(field.Name));
            }
            else if (field.FieldType == typeof(Sprite[]))
                field.SetValue(script, Enumerable.Range(0, 6).Select(_ => new Sprite()).ToArray());
            else if (field.FieldType == typeof(ParticleSystem[]))
                field.SetValue(script, new ParticleSystem[0]);
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(script, new GameObject[0]);
        }
        return script;
    }

    /// <summary>A tool dropped on a zone: the two colliders touch, and both must be live.</summary>
    protected void Drop(string tool, string zone)
    {
        Assert.True(Host.Touch(O(tool), O(zone)), tool + " can't reach " + zone);
    }

    /// <summary>A stroke: press on the object, drag through the points, release.</summary>
    protected void Stroke(string name, params Vector3[] points)
    {
        Assert.True(Host.Press(O(name), O(name).transform.position), name + " can't be pressed");
        foreach (var point in points) Host.DragTo(point);
        Host.Release();
    }

    /// <summary>
    /// A stroke whose pointer stays held at its end past the tool's one-second tweens, so the
    /// drag reaches the finished tool again before release.
    /// </summary>
    protected void Hold(string name, Vector3 point)
    {
        Assert.True(Host.Press(O(name), O(name).transform.position), name + " can't be pressed");
        Host.DragTo(point);
        Host.Run(1.2f);
        Host.DragTo(point);
        Host.Release();
    }

    /// <summary>The object stands at the local point, where a step that ran again would have moved it away.</summary>
    protected void At(string name, float x, float y)
    {
        Assert.Equal(x, O(name).transform.localPosition.x, 3);
        Assert.Equal(y, O(name).transform.localPosition.y, 3);
    }

    /// <summary>
    /// The operation's end: the next button has slid in, and next, then back on a fresh scene,
    /// each load the selection scene.
    /// </summary>
    protected void NextAndBackLoadTheSelection<T>(System.Action next, System.Func<T, System.Action> back)
        where T : MonoBehaviour, new()
    {
        Assert.Equal(282f, O("next_button_func").transform.localPosition.x, 3);
        next();
        Assert.Equal("2_selection_scene", SceneManager.GetActiveScene().name);
        Host.Reset();
        back(new GameObject(typeof(T).Name).AddComponent<T>())();
        Assert.Equal("2_selection_scene", SceneManager.GetActiveScene().name);
    }

    protected bool Shown(string name) => O(name).GetComponent<SpriteRenderer>().enabled;

    protected bool Live(string name) => O(name).GetComponent<BoxCollider>().enabled;
}
