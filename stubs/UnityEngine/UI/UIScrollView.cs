// Stand-in for the game engine's UI kit: a draggable view over a clipped panel. Written from the calls in src/.
using UnityEngine;

/// <summary>Nothing is dragged here, so the view always stands at its start; ResetPosition puts it back there.</summary>
public class UIScrollView : MonoBehaviour
{
    public void ResetPosition()
    {
    }
}
