// Stand-in for the game engine's UI kit: centres a scroll view on one of its children; src/ only hands it on. Written from the calls in src/.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
}
