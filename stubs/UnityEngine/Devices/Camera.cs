// Stand-in for the game engine's API (UnityEngine): Camera. Plain stand-in that draws nothing; it keeps its settings and does the engine's projection maths from world to viewport points. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    public class Camera : Behaviour
    {
        private static readonly List<Camera> s_Cameras = new List<Camera>();

        public Camera()
        {
            s_Cameras.Add(this);
        }

        internal override void DestroyObject()
        {
            s_Cameras.Remove(this);
            base.DestroyObject();
        }

        /// <summary>The first enabled camera tagged "MainCamera", as in the engine.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in s_Cameras)
                    if (c != null && c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public int pixelWidth
        {
            get { return Mathf.Max(1, Mathf.RoundToInt(rect.width * (targetTexture != null ? targetTexture.width : Screen.width))); }
        }

        public int pixelHeight
        {
            get { return Mathf.Max(1, Mathf.RoundToInt(rect.height * (targetTexture != null ? targetTexture.height : Screen.height))); }
        }

        public float aspect { get { return (float)pixelWidth / pixelHeight; } }

        /// <summary>Viewport point (x, y in 0..1, z = distance along the view) of a world point.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 local = t != null ? t.InverseTransformPoint(position) : position;
            if (t != null)
            {
                Vector3 s = t.lossyScale;
                local = Vector3.Scale(local, s);
            }
            float halfH, halfW;
            if (orthographic)
            {
                halfH = orthographicSize;
                halfW = halfH * aspect;
                return new Vector3(local.x / halfW * 0.5f + 0.5f, local.y / halfH * 0.5f + 0.5f, local.z);
            }
            float z = local.z;
            halfH = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            halfW = halfH * aspect;
            float dz = Mathf.Abs(z) < 1E-7f ? 1E-7f : z;
            return new Vector3(local.x / (dz * halfW) * 0.5f + 0.5f, local.y / (dz * halfH) * 0.5f + 0.5f, z);
        }

        /// <summary>Draws the view in the engine; nothing is drawn here.</summary>
        public void Render() { }
    }
}
