// Stand-in for the game engine's API (UnityEngine): MeshCollider, a mesh-shaped collider (the stand-in keeps no mesh: src/ only names the type). Written from the calls in src/.
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
    }
}
