// Stand-in for the Svelto framework (Svelto.Observer.IntraNamespace): an observer whose listeners take the dispatched type itself. Written from the calls in src/.
namespace Svelto.Observer.IntraNamespace
{
    /// <summary>Passes each value dispatched by the observable unchanged to the added actions.</summary>
    public class Observer<DispatchType> : InterNamespace.Observer<DispatchType, DispatchType>
    {
        public Observer(Observable<DispatchType> observable) : base(observable)
        {
        }

        protected override DispatchType TypeMap(ref DispatchType dispatchNotification)
        {
            return dispatchNotification;
        }
    }
}
