// Stand-in for the game engine's UI kit: keyboard/controller navigation between widgets; src/ only hands it on. Written from the calls in src/.
using UnityEngine;

public class UIKeyNavigation : MonoBehaviour
{
}
