/*
 * Swings a widget's right anchor around baseValue by up to range each frame, following a sine of
 * elapsed time.
 */
using UnityEngine;

internal sealed class SimpleWidgetAnchorAnimation : MonoBehaviour
{
    public UIWidget Target;
    public float baseValue = 1f;
    public float range = 0.2f;
    public float speedModifier = 4f;

    private float _animTimer;

    public void Update()
    {
        _animTimer += Time.deltaTime;

        // With speedModifier 4 one cycle lasts 2π/4 ≈ 1.57 s, and the defaults move the anchor
        // between 0.8 and 1.2.
        float transition = Mathf.Sin(_animTimer * speedModifier);
        float dynamicWidth = range * transition;

        Target.rightAnchor.relative = baseValue + dynamicWidth;
    }
}
