// Stand-in for the game engine's UI kit: a draggable view over a clipped panel; src/ only hands it on. Written from the calls in src/.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
}
