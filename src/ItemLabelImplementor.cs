using Svelto.ECS;
using UnityEngine;

/// <summary>
/// The item label's panel: whether it is shown (telling its listeners the object's instance id),
/// the label's animation, its title and counter labels, and when and along which curve the count
/// runs within the animation, set in the inspector.
/// </summary>
internal sealed class ItemLabelImplementor : MonoBehaviour, IVisibilityState, IAnimationHolder, InputState, IItemCounterComponent
{
    [SerializeField] Animation _animation;
    [SerializeField] UILabel _titleLabel;
    [SerializeField] UILabel _counterLabel;
    [SerializeField] float _startTime;
    [SerializeField] float _endTime;
    [SerializeField] AnimationCurve _animationCurve;

    public DispatchOnChange<bool> isShown { get; private set; }

    void Awake()
    {
        isShown = new DispatchOnChange<bool>(gameObject.GetInstanceID());
    }

    public Animation animation
    {
        get { return _animation; }
    }

    public string label
    {
        set { _titleLabel.text = value; }
    }

    public string labelText
    {
        set { _counterLabel.text = value; }
    }

    public float startTime
    {
        get { return _startTime; }
    }

    public float endTime
    {
        get { return _endTime; }
    }

    public AnimationCurve animationCurve
    {
        get { return _animationCurve; }
    }
}
