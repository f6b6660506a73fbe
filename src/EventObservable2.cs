/// <summary>
/// Observable that publishes RobotInfoEvent values; it adds nothing to its base.
/// </summary>
internal sealed class EventObservable2 : Svelto.Observer.Observable<RobotInfoEvent>
{
}
