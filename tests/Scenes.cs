using System;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds test scenes: objects with components, as the scene builder would.</summary>
static class Scenes
{
    /// <summary>Starts an empty scene with no saves.</summary>
    public static void Fresh(string scene = "test")
    {
        PlayerPrefs.DeleteAll();
        Host.Start(scene);
    }

    /// <summary>An object at (x, y); with a tag it also gets a collider, and "Player" a Rigidbody too.</summary>
    public static GameObject Make(string name, float x = 0, float y = 0, string tag = null, bool collider = false)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        if (tag != null) o.tag = tag;
        if (collider || tag != null) o.AddComponent<Collider>();
        if (tag == "Player") o.AddComponent<Rigidbody>();
        return o;
    }

    /// <summary>An inactive object, as a prefab is kept.</summary>
    public static GameObject Prefab(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }

    public static T Add<T>(this GameObject o, Action<T> set = null) where T : Component, new()
    {
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }
}
