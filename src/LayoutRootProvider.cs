/*
 * Lazily supplies one shared layout root transform. The first GetHostTransform call destroys any
 * scene object with the same name and creates a fresh one with a layout adjuster. It parents that
 * object under a UnityContext when one exists, then recalculates the layout. Later calls reuse it
 * until it is destroyed.
 */
using UnityEngine;

internal sealed class LayoutRootProvider
{
    private GameObject _layoutRoot;
    private static LayoutRootProvider _instance;

    public static LayoutRootProvider Instance()
    {
        if (_instance == null)
            _instance = new LayoutRootProvider();
        return _instance;
    }

    public Transform GetHostTransform()
    {
        // A destroyed Unity object compares equal to null, so a destroyed root is rebuilt on the
        // next call.
        if (_layoutRoot == null)
        {
            _layoutRoot = GameObject.Find(StringLookup.Get(115375868));
            // Destroy takes effect at the end of the frame, so the old object briefly coexists
            // with the new one of the same name.
            if (_layoutRoot != null)
                Object.Destroy(_layoutRoot);

            _layoutRoot = new GameObject(StringLookup.Get(115375868));
            Mothership.CubeLayoutAdjuster layoutAdjuster = _layoutRoot.AddComponent<Mothership.CubeLayoutAdjuster>();
            UnityContext context = Object.FindObjectOfType(typeof(UnityContext)) as UnityContext;
            if (context != null)
                _layoutRoot.transform.SetParent(context.transform, false);

            layoutAdjuster.Recalculate();
        }

        return _layoutRoot.transform;
    }
}
