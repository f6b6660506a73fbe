/// <summary>
/// A listener of an event that carries two values.
/// </summary>
internal interface IEventListenerWithTwoData<TData1, TData2>
{
}
