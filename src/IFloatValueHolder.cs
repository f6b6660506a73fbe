/// <summary>
/// Single float value exposed through a getter and setter method.
/// </summary>
interface IFloatValueHolder
{
    float GetValue();
    void SetValue(float value);
}
