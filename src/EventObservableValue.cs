/// <summary>
/// The value carried by EventObservable.
/// </summary>
internal struct EventObservableValue
{
}
