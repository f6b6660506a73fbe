// Stand-in for the game engine's UI kit: moves a panel towards a target position; src/ only hands it on. Written from the calls in src/.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
}
