// Stand-in for the game engine's UI kit: a text widget. Written from the calls in src/.
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    /// <summary>The text shown; null is kept as the empty string.</summary>
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}
