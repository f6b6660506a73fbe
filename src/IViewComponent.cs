/// <summary>
/// The single component of a one-component view.
/// </summary>
internal interface IViewComponent
{
}
