/*
 * Identifies a chat channel by its name and channel type, so that names differing only in letter
 * case give equal keys.
 */
#nullable disable
using System;

internal struct ChatChannelKey
{
  public readonly string Name;
  public readonly ChatChannelType ChannelType;

  public ChatChannelKey(string name, ChatChannelType channelType)
  {
    this.Name = name.ToLower();
    this.ChannelType = channelType;
  }

  public override int GetHashCode()
  {
    // Both hashing and equality ignore case ordinally, so keys that compare equal always hash
    // alike.
    return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name) ^ this.ChannelType.GetHashCode();
  }

  public override bool Equals(object obj)
  {
    if (!(obj is ChatChannelKey))
      return false;
    ChatChannelKey other = (ChatChannelKey) obj;
    return this.ChannelType == other.ChannelType && this.Name.Equals(other.Name, StringComparison.OrdinalIgnoreCase);
  }
}
