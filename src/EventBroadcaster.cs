/// <summary>
/// Registers Svelto dispatchable commands against RCNetwork network events, optionally typed by a
/// SerializableBase subtype. It has separate routing calls for events, replies and notifications
/// carrying SerializableBase data, plus a generic variant taking a typed value with its raw bytes.
/// </summary>
internal interface EventBroadcaster
{
  void RegisterCommand(RCNetwork.Events.NetworkEvent networkEvent, Svelto.Command.Dispatcher.IDispatchableCommand command);

  void RegisterCommand<T>(RCNetwork.Events.NetworkEvent networkEvent, Svelto.Command.Dispatcher.IDispatchableCommand command) where T : SerializableBase;

  void RouteEvent(RCNetwork.Events.NetworkEvent networkEvent, SerializableBase data);

  void RouteReply(RCNetwork.Events.NetworkEvent networkEvent, SerializableBase data);

  void RouteNotification(RCNetwork.Events.NetworkEvent networkEvent, SerializableBase data);

  void RouteBytes<T>(RCNetwork.Events.NetworkEvent networkEvent, T data, byte[] bytes);
}
