/// <summary>
/// Lobby result codes with explicit values: Ok is zero, -1 is the unexpected error, and positive
/// values name specific failures.
/// </summary>
enum LobbyError
{
    strUnexpectedError = -1,
    Ok = 0,
    strMaintenanceMode = 1,
    strRobotValidationError = 2,
    strLoggedInOtherLocation = 3,
    strGroupFailedChecks = 4,
    strConnectionTestFailed = 5,
    strWrongGameModeForParty = 6,
    strBrawlConnectionTestFailed = 7,
    strPartyNotAllowed = 8,
    strNoSuitableLobbyFound = 9,
    strEventSystemExpired = 10
}
