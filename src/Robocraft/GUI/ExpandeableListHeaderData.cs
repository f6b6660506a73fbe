namespace Robocraft.GUI
{
    /// <summary>
    /// The data of one header of an expandable list.
    /// </summary>
    internal sealed class ExpandeableListHeaderData
    {
    }
}
