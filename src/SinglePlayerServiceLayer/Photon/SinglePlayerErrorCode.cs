/*
 * Error codes stored as short; None is 0 and the other five run from 1 to 5.
 */
namespace SinglePlayerServiceLayer.Photon
{
    public enum SinglePlayerErrorCode : short
    {
        None = 0,
        DatabaseError = 1,
        UnexpectedError = 2,
        WrongNumberOfAuthParams = 3,
        MaintenanceMode = 4,
        DuplicateLogin = 5,
    }
}
