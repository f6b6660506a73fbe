// Stand-in for the Svelto framework (global namespace, as src/ names it without a Svelto import): the context MonoBehaviour that creates a composition root. Written from the calls in src/.
using System.Collections;
using Svelto.Context;
using UnityEngine;

/// <summary>
/// Creates the composition root T in Awake and calls OnContextCreated(this); calls
/// OnContextInitialized at the end of the first frame (so every Awake and Start has run and the
/// entities built meanwhile are submitted); calls OnContextDestroyed in OnDestroy.
/// </summary>
public class UnityContext<T> : UnityContext where T : class, ICompositionRoot, new()
{
    T _applicationRoot;

    protected virtual void Awake()
    {
        _applicationRoot = new T();
        _applicationRoot.OnContextCreated(this);
    }

    protected virtual void Start()
    {
        StartCoroutine(WaitForFrameworkInitialization());
    }

    IEnumerator WaitForFrameworkInitialization()
    {
        yield return new WaitForEndOfFrame();
        if (_applicationRoot != null)
            _applicationRoot.OnContextInitialized();
    }

    protected virtual void OnDestroy()
    {
        if (_applicationRoot != null)
            _applicationRoot.OnContextDestroyed();
    }
}
