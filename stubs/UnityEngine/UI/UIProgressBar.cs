// Stand-in for the game engine's UI kit: a bar showing a value from 0 to 1 on its foreground widget. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    /// <summary>The bar whose onChange handlers are running.</summary>
    public static UIProgressBar current;

    /// <summary>The widget that shows the value: a sprite's fill amount, else the widget's width.</summary>
    public UIWidget foregroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;
    int mFullWidth = -1;

    /// <summary>The value, clamped to 0..1. A change fires onChange and updates the bar.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v)
                return;
            mValue = v;
            ForceUpdate();
            UIProgressBar previous = current;
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = previous;
            }
        }
    }

    /// <summary>Shows the current value on the foreground widget now.</summary>
    public virtual void ForceUpdate()
    {
        if (foregroundWidget == null)
            return;
        UISprite sprite = foregroundWidget as UISprite;
        if (sprite != null)
        {
            sprite.fillAmount = mValue;
            return;
        }
        if (mFullWidth < 0)
            mFullWidth = foregroundWidget.width;
        foregroundWidget.width = Mathf.RoundToInt(mFullWidth * mValue);
    }
}
