/// <summary>
/// A listener of an event that carries one value.
/// </summary>
internal interface IEventListenerWithData<TData>
{
}
