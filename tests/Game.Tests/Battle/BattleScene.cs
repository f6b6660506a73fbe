using System;
using System.Collections.Generic;
using System.Reflection;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;
using Object = UnityEngine.Object;

// The program as host/ starts it (the prefabs given to Resources, GameContext on an object whose
// children, made by the scene callback, are the scene's objects, then frames); Dispose destroys the
// context and what was made.
sealed class BattleScene : IDisposable
{
    readonly HashSet<GameObject> _before = new HashSet<GameObject>(FrameLoop.GameObjects());
    public readonly GameObject context = new GameObject("GameContext");
    public readonly GameInstaller root;
    public readonly IContainer container;

    public BattleScene(Action<GameObject> scene = null, int frames = 3)
    {
        Prefabs.Give();
        if (scene != null) scene(context);
        GameContext gameContext = context.AddComponent<GameContext>();
        root = (GameInstaller)Field(gameContext, "_applicationRoot");
        container = (IContainer)root.GetType().BaseType.GetProperty("container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(root);
        Run(frames);
    }

    // A child of the context with the components T... (added in order), before the start.
    public static GameObject Add(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        foreach (Type type in components) go.AddComponent(type);
        return go;
    }

    public T Build<T>() { return container.Build<T>(); }

    public IEntityViewsDB db { get { return ((EnginesRoot)Field(root, "_enginesRootSvelto")).entityViewsDB; } }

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

    public void Dispose()
    {
        Object.Destroy(context);
        StandardSchedulers.StopSchedulers();
        foreach (GameObject go in FrameLoop.GameObjects())
            if (!_before.Contains(go) && go.GetComponent<RunnerBehaviour>() == null) Object.Destroy(go);
    }
}
