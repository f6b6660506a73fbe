namespace ChatServiceLayer.Photon
{
    /// <summary>
    /// Byte keys for chat request and event parameters. Values run 0 to 31 without gaps, and as a
    /// byte no key can exceed 255.
    /// </summary>
    public enum ChatParameterCode : byte
    {
        /// <summary>GUID of something, e.g. RoomGuid.</summary>
        Guid = 0,

        /// <summary>Describes the visibility of a channel.</summary>
        ChannelType = 1,

        /// <summary>This key should contain the chat message.</summary>
        Text = 2,

        /// <summary>Name of a chat channel, e.g. the <value>RoomGuid</value></summary>
        ChannelName = 3,

        /// <summary>Client Language defined by the user, could be at Id or String representation.</summary>
        Language = 4,

        /// <summary>Name of the user who sent a message in both public and private chat channels.</summary>
        Sender = 5,

        /// <summary>User is a developer or not.</summary>
        IsDeveloper = 6,

        /// <summary>Name of receiving user for a private message.</summary>
        Receiver = 7,

        /// <summary>When a chat message is sent, there is a timestamp. Value of this string is "yy-MM-dd HH:mm:ss".</summary>
        Date = 8,

        Type = 9,

        Added = 10,

        Duration = 11,
        IsMod = 12,
        IsAdmin = 13,
        Result = 14,

        /// <summary>Used for unignoring user(s).</summary>
        UserNames = 15,

        /// <summary>A password.</summary>
        Password = 16,

        /// <summary>Used for containing channel informations of subscribed channels.</summary>
        ChannelInfo = 17,

        /// <summary>Used for transmitting subscribed channel names to the client.</summary>
        SubscribedChannels = 18,

        /// <summary>Used for marking a channel protected or not.</summary>
        RequiresPassword = 19,

        /// <summary>List of public chat channel names.</summary>
        ChannelNames = 20,

        /// <summary>Is channel a public one.</summary>
        IsPublicChannel = 21,

        /// <summary>Name of a user, e.g. one playing, who requests his sanctions.</summary>
        UserName = 22,

        /// <summary>Key to live-state of a user.</summary>
        PlayerState = 23,

        /// <summary>Whether the player uses a custom avatar.</summary>
        UseCustomAvatar = 24,

        /// <summary>Player's avatar Id.</summary>
        AvatarId = 25,

        /// <summary>Raw avatar already compressed into PNG.</summary>
        CustomAvatarBytes = 26,

        CanSendPrivateMessage = 27,

        HasBeenSuspended = 28,

        /// <summary>Location in the world, for example Nexus</summary>
        ChatLocation = 29,

        // Display name of player
        DisplayName = 30,

        /// <summary>
        /// Highest key, at 31; a new parameter takes 32 so that no existing number is reused.
        /// </summary>
        Sanctions = 31
    } // enum ParameterCode
}
