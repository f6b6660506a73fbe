// Stand-in for the game engine's UI kit: a panel that draws the widgets under it (alpha). Written from the calls in src/.
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}
