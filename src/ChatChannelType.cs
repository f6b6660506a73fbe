/// <summary>
/// The kinds of chat channel.
/// </summary>
internal enum ChatChannelType
{
}

/// <summary>
/// Why the chat server refused a request.
/// </summary>
internal enum ChatReasonCode
{
}
