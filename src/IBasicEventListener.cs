/// <summary>
/// A listener of an event that carries no data.
/// </summary>
internal interface IBasicEventListener
{
}
