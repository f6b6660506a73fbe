// Stand-in for the game engine's UI kit: a widget drawing a whole texture. Written from the calls in src/.
using UnityEngine;

public class UITexture : UIWidget
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}
