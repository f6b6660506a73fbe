/*
 * Lazily creates one host tied to a tagged scene object and adds components to it on demand. The
 * host is rebuilt whenever the tagged object is gone, because Unity's null check treats destroyed
 * objects as null.
 */
using UnityEngine;
using Utility;

internal sealed class ComponentHost
{
    private static ComponentHost _instance;

    private GameObject _hostObject;

    public ComponentHost()
    {
    }

    public T GetOrAddComponent<T>() where T : Component
    {
        if (this._hostObject != null) {
            T component = this._hostObject.GetComponent<T>();
            if ((UnityEngine.Object)component != null) {
                return component;
            }
            return this._hostObject.AddComponent<T>();
        } else {
            // Without a host object nothing is added, and the caller receives null after the
            // warning.
            Console.LogWarning(StringLookup.iiz(115466464));
        }
        return default(T);
    }

    public static ComponentHost GetInstance()
    {
        if (ComponentHost._instance == null || ComponentHost._instance._hostObject == null) {
            ComponentHost.CreateInstance();
        }
        return ComponentHost._instance;
    }

    private static void CreateInstance()
    {
        ComponentHost._instance = new ComponentHost();
        // If no object carries the tag, the host stays null and the next GetInstance call searches
        // again.
        GameObject gameObject = GameObject.FindGameObjectWithTag(StringLookup.iiz(115466285));
        ComponentHost._instance._hostObject = gameObject;
    }
}
