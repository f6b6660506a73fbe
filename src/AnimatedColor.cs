using UnityEngine;

/// <summary>
/// Keeps the widget on its object at the colour held here, so an animation can drive the colour.
/// </summary>
[RequireComponent(typeof(UIWidget))]
public class AnimatedColor : MonoBehaviour
{
    public Color color = Color.white;

    UIWidget _widget;

    void OnEnable()
    {
        _widget = GetComponent<UIWidget>();
        LateUpdate();
    }

    void LateUpdate()
    {
        _widget.color = color;
    }
}
