using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

/// <summary>
/// Hands capture-point events to the capture engines and the music.
/// </summary>
internal sealed class ObserverHub2 : Observer<CaptureEventArgs>
{
    public ObserverHub2(Observable<CaptureEventArgs> observable) : base(observable)
    {
    }
}
