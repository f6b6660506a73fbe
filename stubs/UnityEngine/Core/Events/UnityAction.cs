// Stand-in for the game engine's API (UnityEngine.Events): the listener delegate of UnityEvent. Written from the calls in src/.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
