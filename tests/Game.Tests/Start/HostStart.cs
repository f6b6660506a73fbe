using System;
using System.Collections.Generic;
using System.Reflection;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

// Starts the program as host/ does (the prefabs given to Resources, the context object, the frame loop),
// reaches its container, and tears the scene down again.
internal sealed class HostStart : IDisposable
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    readonly HashSet<GameObject> _before = new HashSet<GameObject>(FrameLoop.GameObjects());
    internal readonly GameObject Context = new GameObject("GameContext");
    internal readonly GameInstaller Root;
    internal readonly IContainer Container;

    // Objects that sceneObjects puts under the context are the scene's, injected by the root as it starts.
    internal HostStart(int frames = 3, Action<GameObject> sceneObjects = null)
    {
        Prefabs.Give();
        if (sceneObjects != null) sceneObjects(Context);
        GameContext context = Context.AddComponent<GameContext>();
        Root = (GameInstaller)typeof(UnityContext<GameInstaller>).GetField("_applicationRoot", Members).GetValue(context);
        Container = (IContainer)typeof(BaseInstaller).GetProperty("container", Members).GetValue(Root);
        FrameLoop.Run(frames, 1f / 60f);
    }

    internal T Build<T>() => Container.Build<T>();

    internal static GameObject Live(string name) => GameObject.Find(name);

    // Lets the requests still waiting on the shared network channel get their answers, so that
    // stopping the schedulers does not leave the channel waiting.
    internal static void Drain()
    {
        for (int i = 0; i < 120 && GuiScene.Get<System.Collections.IList>(PhotonRequestChannel.Instance, "_pending").Count > 0; i++)
            FrameLoop.Run(1, 1f / 60f);
    }

    public void Dispose()
    {
        Drain();
        UnityEngine.Object.Destroy(Context);
        StandardSchedulers.StopSchedulers();
        foreach (GameObject go in FrameLoop.GameObjects())
            if (!_before.Contains(go) && go.GetComponent<RunnerBehaviour>() == null) UnityEngine.Object.Destroy(go);
    }
}
