/// <summary>
/// Whether an item is the selected one.
/// </summary>
internal interface ISelectableComponent
{
    bool selected { get; set; }
}
