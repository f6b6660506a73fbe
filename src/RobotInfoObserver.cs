/*
 * Observes RobotInfoEvent values through the given EventObservable2 and adds nothing to the base
 * Observer.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class RobotInfoObserver : Observer<RobotInfoEvent>
{
    public RobotInfoObserver(EventObservable2 observable) : base(observable)
    {
    }
}
