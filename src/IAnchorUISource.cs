/// <summary>
/// Supplies the UIRect that other elements anchor under.
/// </summary>
public interface IAnchorUISource
{
    UIRect GetAnchorSource();
}
