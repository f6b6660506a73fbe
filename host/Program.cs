using System;
using Svelto.IoC;
using UnityEngine;

// Does the engine's part of the start: a scene holding the game's context object, the frame loop
// run for a number of frames (the first argument, 60 by default), then the scene torn down.
static class Program
{
    // The chat input is not in this part of the program: when standard input is redirected, this
    // scene object stands in for it and types each line into the console registry.
    sealed class ChatInput : MonoBehaviour
    {
        [Inject] internal ConsoleRegistry Registry { get; set; }
    }

    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 60;

        Prefabs.Give();
        GameObject context = new GameObject("GameContext");
        ChatInput chat = Console.IsInputRedirected ? new GameObject("ChatInput").AddComponent<ChatInput>() : null;
        if (chat != null) chat.transform.SetParent(context.transform);
        context.AddComponent<GameContext>();
        FrameLoop.Run(frames, 1f / 60f);
        for (string line; chat != null && (line = Console.ReadLine()) != null; FrameLoop.Run(10, 1f / 60f))
        {
            try { Console.WriteLine(line + ": " + (chat.Registry.RunCommand(line) ? "ran" : "refused")); }
            catch (Exception e) { Console.WriteLine(line + ": " + e.Message); }
        }
        UnityEngine.Object.Destroy(context);

        Console.WriteLine("engines added: " + Svelto.ECS.EnginesRoot.totalEnginesAdded);
        Console.WriteLine("entities built: " + Svelto.ECS.EnginesRoot.totalEntitiesBuilt);
        Console.WriteLine("frames run: " + FrameLoop.FramesRun);
        return 0;
    }
}
