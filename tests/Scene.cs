using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its objects as a scene would, on a reset stand-in.
public abstract class Scene
{
    protected Scene()
    {
        StandIn.Reset();
    }

    // Built inactive, so that inspector fields are set before Awake and OnEnable: call SetActive(true) after.
    protected static GameObject Inactive(string name, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        go.SetActive(false);
        return go;
    }

    protected static GameObject Tagged(string tag, float x = 0)
    {
        GameObject go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, 0, 0);
        return go;
    }

    // What the physics hands to OnTriggerEnter/Stay/Exit.
    protected static Collider Body(string tag, float x = 0)
    {
        return Tagged(tag, x).AddComponent<SphereCollider>();
    }

    protected static void Frames(int count, float seconds = 1f / 60)
    {
        for (int i = 0; i < count; i++)
            StandIn.Frame(seconds);
    }

    // Runs frames until the frame count is a multiple of period.
    protected static void FramesUntil(int period)
    {
        do
            StandIn.Frame();
        while (Time.frameCount % period != 0);
    }

    protected static bool Drawn(string text)
    {
        return StandIn.Drawn.Any(d => d.text == text);
    }
}
