/// <summary>
/// Single float acceleration value exposed through a getter and setter method.
/// </summary>
interface IAccelerationSetting
{
    float GetAcceleration();
    void SetAcceleration(float acceleration);
}
