/// <summary>
/// The resource component of a machine entity view.
/// </summary>
internal interface gem
{
}
