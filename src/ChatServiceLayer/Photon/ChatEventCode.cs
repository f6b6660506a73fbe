namespace ChatServiceLayer.Photon
{
    /// <summary>
    /// Codes for the events that can happen e.g. in a building or other interactions. 
    /// </summary>
    /// <remarks>
    /// <b>Note: For analysis on server side, a change of any <i>value</i> must be communicated!</b>
    /// <p>
    /// Before changing a value or usage of any code, notify the server's development team in advance!
    /// </p>
    /// </remarks>
    public enum ChatEventCode : byte
    {
        /// <summary>Signals that the player has logged in to the chat server before logging off the old client. <b>Please do not change this value!</b>.</summary>
        DuplicateLogin = 0,

        /// <summary>When a chat message event arrives.</summary>
        ChatMessage = 1,

        /// <summary>When a private chat message event arrives.</summary>
        PrivateChatMessage = 2,

        /// <summary>When a sanction occurs.</summary>
        Sanction = 3,

        /// <summary>Player entered the Room.</summary>
        PlayerJoinedRoom = 4,

        /// <summary>Player exited the Room.</summary>
        PlayerLeftRoom = 5,

        /// <summary>Player state update.</summary>
        PlayerStateUpdate = 6,


        /// <summary>
        /// Numbering jumps from 6 to 40, leaving 7 to 39 unassigned; as a byte, every code must fit
        /// in 0 to 255.
        /// </summary>
        MasterSlaveDeniedCCUMax = 40,       // Incorrect usage, this is a response, use the opCodeAnswer Event OpsRoomRoboDeniedCCUMax,

        /// <summary>
        /// Highest code, at 41. A received byte that matches no member still casts to this enum
        /// without error.
        /// </summary>
        CCUCheckPassCode = 41               // Incorrect usage, this is a response, use the opCodeAnswer Event OpsRoomSlaveRequestsCCU,

    } //enum ChatEventCode
}
