/// <summary>
/// Single float scale exposed through a getter and setter method.
/// </summary>
interface IScalarValue
{
    float GetScale();
    void SetScale(float scale);
}
