/// <summary>
/// When a projectile's flight started and how long it may last.
/// </summary>
internal interface Lifetime
{
    float GetStartTime();
    void SetStartTime(float time);
    float GetMaxDuration();
}
