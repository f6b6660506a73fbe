namespace Server.Items
{
    /// <summary>
    /// The variant of an item.
    /// </summary>
    internal interface ItemVariant
    {
    }
}
