/*
 * Observable that publishes IconChangeInfo values, adding nothing to the base Observable.
 */
using Svelto.Observer;

internal sealed class NotificationObservable : Observable<IconChangeInfo>
{
    public NotificationObservable()
    {
    }
}
