/// <summary>
/// The view of one entry of a generic list.
/// </summary>
internal interface IGenericListEntryView
{
}
