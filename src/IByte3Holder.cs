/// <summary>
/// Gets and sets a single Byte3 position value through accessor methods.
/// </summary>
interface IByte3Holder
{
    Byte3 GetPosition();
    void SetPosition(Byte3 position);
}
