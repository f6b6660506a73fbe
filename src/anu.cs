internal sealed class anu : Svelto.ES.Legacy.IComponent
{
    readonly StunObserver _stunObserver;

    public anu(StunObserver stunObserver)
    {
        _stunObserver = stunObserver;
    }
}
