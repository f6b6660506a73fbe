using System;
using UnityEngine;

// Does the engine's part of the start: a scene holding the game's context object, the frame loop
// run for a number of frames (the first argument, 60 by default), then the scene torn down.
static class Program
{
    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 60;

        Prefabs.Give();
        GameObject context = new GameObject("GameContext");
        context.AddComponent<GameContext>();
        FrameLoop.Run(frames, 1f / 60f);
        UnityEngine.Object.Destroy(context);

        Console.WriteLine("engines added: " + Svelto.ECS.EnginesRoot.totalEnginesAdded);
        Console.WriteLine("entities built: " + Svelto.ECS.EnginesRoot.totalEntitiesBuilt);
        Console.WriteLine("frames run: " + FrameLoop.FramesRun);
        return 0;
    }
}
