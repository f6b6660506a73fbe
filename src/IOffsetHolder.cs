/// <summary>
/// Single float offset exposed through a getter and setter method.
/// </summary>
interface IOffsetHolder
{
    float GetOffset();
    void SetOffset(float offset);
}
