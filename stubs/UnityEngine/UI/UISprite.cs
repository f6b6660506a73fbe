// Stand-in for the game engine's UI kit: an atlas sprite widget (sprite name and fill amount). Written from the calls in src/.
using UnityEngine;

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName;
    [SerializeField] float mFillAmount = 1f;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    /// <summary>How much of the sprite is drawn when filled, 0 to 1.</summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}
