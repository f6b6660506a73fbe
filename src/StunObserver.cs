using Svelto.Observer.IntraNamespace;

internal sealed class StunObserver : Observer<MachineStunnedData>
{
    public StunObserver(fsr observable) : base(observable)
    {
    }
}
