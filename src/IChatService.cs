/// <summary>
/// Chat client contract: join channels by name and type with weak success and failure callbacks and
/// an exception handler, send messages with a sender, subscribe or unsubscribe IEventHandler
/// listeners, and query connected or connecting state. It also stores a plain Action and a
/// WeakEvent, each with getter and setter, and registers a disconnect callback.
/// </summary>
internal interface IChatService
{
  System.Action GetCallback();

  void SetCallback(System.Action callback);

  Svelto.WeakEvents.WeakEvent GetWeakEvent();

  void SetWeakEvent(Svelto.WeakEvents.WeakEvent weakEvent);

  void JoinChannel(string channelName, ChatChannelType channelType, ChatChannelData channelData, Svelto.WeakEvents.WeakAction<ChatChannelData> onJoined, Svelto.WeakEvents.WeakAction<ChatReasonCode> onFailed, System.Action<System.Exception> onError);

  void SendMessage(string channelName, string sender, string message, System.Action<System.Exception> onError);

  void Subscribe(IEventHandler handler);

  void Unsubscribe(IEventHandler handler);

  bool IsConnected();

  bool IsConnecting();

  void OnDisconnected(System.Action callback);
}
