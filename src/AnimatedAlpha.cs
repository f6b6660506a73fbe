using UnityEngine;

/// <summary>
/// Keeps the widget or panel on its object at the alpha held here, so an animation can drive the
/// alpha.
/// </summary>
public class AnimatedAlpha : MonoBehaviour
{
    public float alpha = 1f;

    UIRect _rect;

    void OnEnable()
    {
        _rect = GetComponent<UIRect>();
        LateUpdate();
    }

    void LateUpdate()
    {
        if (_rect != null)
        {
            _rect.alpha = alpha;
        }
    }
}
