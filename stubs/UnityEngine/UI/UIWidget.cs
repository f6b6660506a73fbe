// Stand-in for the game engine's UI kit: a drawn rectangle holding colour, alpha and size. Written from the calls in src/.
using UnityEngine;

public class UIWidget : UIRect
{
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = Mathf.Clamp01(value); }
    }

    /// <summary>Width in pixels, never below 2.</summary>
    public int width
    {
        get { return mWidth; }
        set { mWidth = Mathf.Max(2, value); }
    }

    /// <summary>Height in pixels, never below 2.</summary>
    public int height
    {
        get { return mHeight; }
        set { mHeight = Mathf.Max(2, value); }
    }
}
