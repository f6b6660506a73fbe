/// <summary>
/// The hover probe of a machine part: the entity component the hover audio, balloon and ship views carry.
/// </summary>
internal interface HoverProbe
{
}
