/// <summary>
/// Supplies a display name string through one getter method.
/// </summary>
interface IDisplayNameSource
{
    string GetDisplayName();
}
