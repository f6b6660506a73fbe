// Stand-in for the game engine's UI kit: a clickable button that runs its onClick delegates. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    /// <summary>The button whose click handlers are running.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField] bool mIsEnabled = true;

    /// <summary>Whether the button takes clicks; a disabled button shows the Disabled state.</summary>
    public virtual bool isEnabled
    {
        get { return enabled && mIsEnabled; }
        set
        {
            if (mIsEnabled == value)
                return;
            mIsEnabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    /// <summary>The click entry: the UI sends OnClick to the clicked object. Runs the handlers while the
    /// button is enabled and its object is active.</summary>
    public void OnClick()
    {
        if (current != null || !isEnabled || !gameObject.activeInHierarchy)
            return;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}
