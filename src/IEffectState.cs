/// <summary>
/// Enabled flag, intensity and duration, each with a getter and a setter.
/// </summary>
interface IEffectState
{
    bool GetIsEnabled();
    void SetIsEnabled(bool isEnabled);

    float GetIntensity();
    void SetIntensity(float intensity);

    float GetDuration();
    void SetDuration(float duration);
}
