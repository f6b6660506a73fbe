using Mothership.GUI.Social;
using Svelto.Context;

/// <summary>
/// Fills the clan notifications box; lets go of its view when the context shuts down.
/// </summary>
internal sealed class ClanNotificationsController : IWaitForFrameworkDestruction
{
    NotificationsBoxView _view;

    public void SetView(NotificationsBoxView view)
    {
        _view = view;
    }

    public void OnFrameworkDestroyed()
    {
        _view = null;
    }
}
