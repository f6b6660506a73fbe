/// <summary>
/// Single bool flag read and written through two methods.
/// </summary>
interface ISimpleToggle
{
    void SetFlag(bool flag);
    bool GetFlag();
}
