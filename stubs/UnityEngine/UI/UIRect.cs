// Stand-in for the game engine's UI kit: the base of widgets and panels (alpha and the four edge anchors). Written from the calls in src/.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One edge anchor: the edge sits at `relative` of the target's extent plus `absolute` pixels.</summary>
    [System.Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    /// <summary>Opacity of this rectangle, 0 to 1.</summary>
    public abstract float alpha { get; set; }
}
