/// <summary>
/// Describes a chat channel by name, id and type, tracks its joined state, and joins it, reporting
/// through a weak callback.
/// </summary>
internal interface DataItem
{
  string GetChannelName();

  string GetChannelId();

  ChatChannelType GetChannelType();

  bool IsJoined();

  void SetJoined(bool joined);

  void Join(ChatChannelData channelData, Svelto.WeakEvents.WeakAction<ChatChannelData> onJoined);
}
