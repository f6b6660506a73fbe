using Svelto.Ticker.Legacy;
using UnityEngine;

/// <summary>
/// Made by the entity factory for a machine; Initialize hands it the machine object, the ticker and
/// the stun observer.
/// </summary>
internal sealed class emg
{
    GameObject _machine;
    ITicker _ticker;
    StunObserver _stunObserver;

    public void Initialize(GameObject machine, ITicker ticker, StunObserver stunObserver)
    {
        _machine = machine;
        _ticker = ticker;
        _stunObserver = stunObserver;
    }
}
