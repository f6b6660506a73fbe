// Stand-in for the game engine's API (UnityEngine): KeyCode, the keys and buttons. src/ names the type only, none of its values.
namespace UnityEngine
{
    public enum KeyCode
    {
    }
}
