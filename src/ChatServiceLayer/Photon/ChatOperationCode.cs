namespace ChatServiceLayer.Photon
{
    /// <summary>
    /// Operations sent from client to server if chat is enabled.
    /// <p>Before changing a value or usage of any code, notify the server's development team in advance!</p>
    /// </summary>
    public enum ChatOperationCode : byte
    {
        /// <summary>Joins a chat room.</summary>
        JoinChatChannel = 1,

        /// <summary>Sends a chat message to the related room.</summary>
        ChatMessage = 2,

        /// <summary>Sends a private chat message to another player.</summary>
        PrivateChatMessage = 3,

        /// <summary>Creates a chat room/channel.</summary>
        CreateChatChannel = 4,

        /// <summary>Leaves its chat message to the related room.</summary>
        LeaveChannel = 5,

        /// <summary>Acknowledges a sanction.</summary>
        AcknowledgeSanction = 6,

        /// <summary>Adds a sanction to a user.</summary>
        AddOrUpdateSanction = 7,

        /// <summary>Gets chat ignores.</summary>
        GetChatIgnores = 8,

        /// <summary>Ignores a chat user.</summary>
        IgnoreUser = 9,

        /// <summary>Unignores a chat user.</summary>
        UnignoreUser = 10,

        /// <summary>Subscribles at all joined channels.</summary>
        SubscribeAllJoinedChannels = 11,

        /// <summary>Gets the subscribed channels.</summary>
        GetSubscribedChannels = 12,

        /// <summary>Gets public chat channels.</summary>
        GetPublicChannelNames = 13,

        /// <summary>Test another logged in client,  If he exists.</summary>
        GetUserExists = 14,

        /// <summary>Checks if there are pending sanctions.</summary>
        CheckPendingSanctions = 15,

        /// <summary>Lists sanctions.</summary>
        ListSanctions = 16

    } // enum OperationCode
}
