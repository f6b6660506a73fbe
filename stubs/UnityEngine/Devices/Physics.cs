// Stand-in for the game engine's API (UnityEngine): Physics queries. The stand-in's physics world is empty: every cast misses and every overlap finds nothing. Written from the calls in src/.
namespace UnityEngine
{
    public static class Physics
    {
        private static Vector3 s_Gravity = new Vector3(0f, -9.81f, 0f);

        public static Vector3 gravity { get { return s_Gravity; } set { s_Gravity = value; } }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return new RaycastHit[0]; }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { hitInfo = default(RaycastHit); return false; }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return new Collider[0]; }
    }
}
