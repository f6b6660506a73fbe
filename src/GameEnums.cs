/// <summary>
/// Declares enumerations for upgrade results, shop event kinds, filter categories, game mode types
/// and login steps. Every member carries an explicit integer value, so its number does not depend
/// on member order. For this first enum, default(BayUpgradeResult) and any unassigned field of the
/// type is None, because None is 0.
/// </summary>
internal enum BayUpgradeResult
{
    None = 0,
    NotEnoughRobitsForUpgrade = 1,
    BayUpgradePossible = 2,
    MaxUpgradeReached = 3,
}

internal enum ShopEventType
{
    ShopRefresh = 0,
    ItemBought = 1,
}

internal enum FilterCategory
{
    Movements = 0,
    Weapons = 1,
    CPU = 2,
    SortBy = 3,
    SearchBy = 4,
    RobotTier = 5,
    PartCategories = 6,
}

internal enum GameModeType2
{
    TimedElimination = 0,
    Survival = 1,
    Elimination = 2,
}

/// <summary>
/// Holds twenty-six steps numbered 0 to 25 with no gaps, and default(LoginStep) is IntroVideo.
/// </summary>
internal enum LoginStep
{
    IntroVideo = 0,
    WaitVideoFinished = 1,
    LoadConfigData = 2,
    PreCheckMaintenanceMode = 3,
    ReadyPlatform = 4,
    ConfigureAndShowLoginDialog = 5,
    WaitForLauncherLoginEntry = 6,
    FindSteamUser = 7,
    StoreUserLoginInfo = 8,
    CheckUserRegistrationState = 9,
    PostLoginSuccess = 10,
    TryLoginWithIdentifierAndPassword = 11,
    WaitForUserToRegisterNewSteamDisplayName = 12,
    TryRegisterNewSteamUserWithDisplayName = 13,
    WaitingSharedLoginFinalise = 14,
    AskUserForNewsletter = 15,
    ResendUserEmailNewsletter = 16,
    MailSentNewsletter = 17,
    CheckDisplayNameChange = 18,
    WaitForUserToEnterNewDisplayaNameForExistingAccount = 19,
    TryChangeExistingDisplayName = 20,
    UserUnconfirmed = 21,
    ResendUserEmailVerify = 22,
    MailSentRegistration = 23,
    QuitGameDialog = 24,
    Finished = 25,
}
