/*
 * A tickable service whose Tick does no work with the elapsed time.
 */
using Svelto.Ticker.Legacy;

internal sealed class DamageService : ITickable
{
    public void Tick(float deltaSec)
    {
    }
}
