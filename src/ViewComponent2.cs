using UnityEngine;

/// <summary>
/// The game object a view shows.
/// </summary>
internal interface ViewComponent2
{
    GameObject referencedGO { get; }
}
