/// <summary>
/// Command that, when executed, routes a RequestCapturePoints network event with an empty
/// SerializableBase payload through the injected EventBroadcaster. NetworkService must be injected
/// before Execute.
/// </summary>
internal sealed class RequestCapturePointsCommand : Svelto.Command.Dispatcher.IDispatchableCommand, Svelto.Command.ICommand
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EventBroadcaster networkService;

    [Svelto.IoC.InjectAttribute]
    public EventBroadcaster NetworkService
    {
        private get { return networkService; }
        set { networkService = value; }
    }

    public void Execute()
    {
        NetworkService.RouteEvent(RCNetwork.Events.NetworkEvent.RequestCapturePoints, new SerializableBase());
    }
}
