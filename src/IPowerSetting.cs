/// <summary>
/// Single float power value exposed through getter and setter methods.
/// </summary>
interface IPowerSetting
{
    float GetPower();
    void SetPower(float power);
}
