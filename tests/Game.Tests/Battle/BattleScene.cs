using System;
using System.Reflection;
using Svelto.ECS;
using UnityEngine;

// The program as host/ starts it (HostStart), with the scene's objects that the callback puts under
// the context, the engines root's entity views and 0.02 s frames.
sealed class BattleScene : IDisposable
{
    readonly HostStart _start;

    public BattleScene(Action<GameObject> scene = null, int frames = 3)
    {
        _start = new HostStart(frames, scene);
    }

    public GameInstaller root { get { return _start.Root; } }

    public T Build<T>() { return _start.Build<T>(); }

    public IEntityViewsDB db { get { return ((EnginesRoot)Field(root, "_enginesRootSvelto")).entityViewsDB; } }

    // A child of the context with the given components (added in order), before the start.
    public static GameObject Add(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        foreach (Type type in components) go.AddComponent(type);
        return go;
    }

    public static object Field(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    public static void Run(int frames = 1) { FrameLoop.Run(frames, 0.02f); }

    public void Dispose() { _start.Dispose(); }
}
