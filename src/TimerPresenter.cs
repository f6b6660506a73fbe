/// <summary>
/// An empty presenter class with no state and no methods.
/// </summary>
internal sealed class TimerPresenter
{
}
