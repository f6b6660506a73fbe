/// <summary>
/// Restores the alpha captured in Awake whenever the component is disabled, undoing any animated
/// change.
/// </summary>
public class AnimatedAlphaWrapper : AnimatedAlpha {

    private float _initialAlpha;

    void Awake() {
        _initialAlpha = alpha;
    }

    void OnDisable() {
        alpha = _initialAlpha;
    }
}
