// Stand-in for the game engine's UI kit: a component that tints a target widget by its state (normal, hover, pressed, disabled). Written from the calls in src/.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    /// <summary>The object whose widget is tinted; this object when not set.</summary>
    public GameObject tweenTarget;

    public Color hover = new Color(0.88f, 0.88f, 0.88f, 1f);
    public Color pressed = new Color(0.72f, 0.72f, 0.72f, 1f);
    public Color disabledColor = Color.grey;

    protected State mState = State.Normal;
    protected Color mDefaultColor;
    protected bool mInitDone;

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    protected virtual void Awake()
    {
        if (!mInitDone)
            OnInit();
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null)
            tweenTarget = gameObject;
        UIWidget widget = TargetWidget();
        mDefaultColor = widget != null ? widget.color : Color.white;
    }

    UIWidget TargetWidget()
    {
        return tweenTarget != null ? tweenTarget.GetComponent<UIWidget>() : null;
    }

    void ApplyColor(Color c)
    {
        UIWidget widget = TargetWidget();
        if (widget != null)
            widget.color = c;
    }

    /// <summary>Moves to the state and tints the target widget with that state's colour. There is no
    /// animation here, so an instant and a gradual change both apply at once.</summary>
    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone)
            OnInit();
        mState = state;
        switch (state)
        {
            case State.Hover:
                ApplyColor(hover);
                break;
            case State.Pressed:
                ApplyColor(pressed);
                break;
            case State.Disabled:
                ApplyColor(disabledColor);
                break;
            default:
                ApplyColor(mDefaultColor);
                break;
        }
    }
}
