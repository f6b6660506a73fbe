using System;
using UnityEngine;

// Does the engine's part for the prefabs that the start builds: prefabs are the engine's assets and are not
// written as asset files, so each gets a blank placeholder given to Resources under the name the code asks
// for, carrying only the project's own components that the code looks up on it and the children it indexes.
static class Prefabs
{
    public static void Give()
    {
        Give(StringLookup.iiz(115376744), typeof(GenericErrorDialogue));
        Child(Give(StringLookup.Get(115372990)));
        Give(StringLookup.GetString(115392243), typeof(Simulation.GUI.TestModeGravityHudImplementor));
        Give(StringLookup.Get(115416903));
    }

    static GameObject Give(string name, params Type[] components)
    {
        GameObject prefab = new GameObject(name);
        Resources.Add(name, prefab);
        foreach (Type component in components) prefab.AddComponent(component);
        return prefab;
    }

    static GameObject Child(GameObject parent, string name = "Child")
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }
}
