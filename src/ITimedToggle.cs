/// <summary>
/// Active and ready flags plus a float timer, each with get and set methods.
/// </summary>
interface ITimedToggle
{
    bool GetIsActive();
    void SetIsActive(bool isActive);
    bool GetIsReady();
    void SetIsReady(bool isReady);
    float GetTimer();
    void SetTimer(float timer);
}
