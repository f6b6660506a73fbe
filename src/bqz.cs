/*
 * A ticked object that stores the navigation service given at construction, and its Tick body is
 * empty.
 */
using Svelto.Ticker.Legacy;

internal sealed class bqz : ITickable
{
    readonly NavigationService _navigationService;

    public bqz(NavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    public void Tick(float deltaSec)
    {
    }
}
