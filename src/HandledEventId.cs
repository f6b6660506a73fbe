/// <summary>
/// The id of an event passed to an event handler.
/// </summary>
internal enum HandledEventId
{
}
