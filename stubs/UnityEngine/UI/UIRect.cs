// Stand-in for the game engine's UI kit: the base of widgets and panels (alpha and the right edge anchor). Written from the calls in src/.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One edge anchor: the edge sits at `relative` of the extent it is anchored to.</summary>
    [System.Serializable]
    public class AnchorPoint
    {
        public float relative;

        public AnchorPoint()
        {
        }

        public AnchorPoint(float relative)
        {
            this.relative = relative;
        }
    }

    public AnchorPoint rightAnchor = new AnchorPoint(1f);

    /// <summary>Opacity of this rectangle, 0 to 1.</summary>
    public abstract float alpha { get; set; }
}
