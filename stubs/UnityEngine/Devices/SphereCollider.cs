// Stand-in for the game engine's API (UnityEngine): SphereCollider, a sphere shape that keeps its centre and radius. Written from the calls in src/.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Transform t = transform;
                if (t == null) return new Bounds(center, Vector3.one * (radius * 2f));
                Vector3 s = t.lossyScale;
                float scale = Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
                return new Bounds(t.TransformPoint(center), Vector3.one * (radius * 2f * scale));
            }
        }
    }
}
