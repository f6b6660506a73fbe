/// <summary>
/// Base of the display profiles: the labels, scale and figures a robot is shown with.
/// </summary>
internal abstract class DisplayProfileBase
{
}
