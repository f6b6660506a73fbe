// Stand-in for the Svelto framework (global namespace, as src/LayoutRootProvider.cs names it without a Svelto import): the MonoBehaviour that holds a composition root. Written from the calls in src/.
using UnityEngine;

/// <summary>Non-generic base of every context object, so the scene's context can be found by type.</summary>
public abstract class UnityContext : MonoBehaviour
{
}
