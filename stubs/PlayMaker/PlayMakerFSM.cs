// Stand-in for the visual state-machine library (PlayMaker): the state-machine component. Plain: it runs no graph. Written from the calls in src/.
using UnityEngine;

/// <summary>A state machine placed on a game object. src/ only passes it around; no graph is loaded, so it runs nothing.</summary>
public class PlayMakerFSM : MonoBehaviour
{
}
