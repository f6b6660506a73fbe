/*
 * Result codes a chat operation can report, stored as a short, with None at zero; the rest name
 * causes from flooding, muting and offline users to channel passwords and expiry.
 */
namespace ChatServiceLayer
{
    public enum ChatReturnCode : short
    {
        None = 0,
        UnexpectedError = 1,
        Flood = 2,
        Muted = 3,
        NotOnline = 4,
        DoesNotExist = 5,
        NoConnection = 6,
        ModeratorsOnly = 7,
        AdminsOnly = 8,
        SanctionAlreadyExists = 9,
        AlreadyWarned = 10,
        NoSanctionExists = 11,
        MaintenanceMode = 12,
        ChannelExists = 13,
        IncorrectPassword = 14,
        ChannelNotExists = 15,
        PasswordRequired = 16,
        ChannelExpired = 17,
    }
}
