/// <summary>
/// Legacy component that holds the stun observer given at construction.
/// </summary>
internal sealed class StunObserverComponent : Svelto.ES.Legacy.IComponent
{
    readonly StunObserver _stunObserver;

    public StunObserverComponent(StunObserver stunObserver)
    {
        _stunObserver = stunObserver;
    }
}
