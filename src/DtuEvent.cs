/// <summary>
/// An event passed to the DTU handlers.
/// </summary>
internal class DtuEvent
{
}
