/// <summary>
/// List GUI window here 
/// </summary>
public enum GuiScreens
{
    //WARNING: This enum is saved in client generated LMRs in REDIS (eg. nextGUIWindow).
    //      Please check these places before moving anything in this list else things will get misaligned
    InventoryScreen,
    CubeDepot,
    PrebuiltRobotScreen,
    PauseMenu,
    SettingsScreen,
    Garage,
    GenericPopUp,
    ControlsScreen,
    NewRobotOptionsScreen,
    TopBar,
    PlayScreen,
    BattleCountdown,
    /// <summary>
    /// Undefined is 12, not 0; a default GuiScreens value is InventoryScreen.
    /// </summary>
    Undefined,
    TechTree,
    ItemShopScreen,
    LevelRewards,
    Clan,
    DailyQuestScreen,
    Chat,
    Info,
    RobotShop,
    OpsRoom,
    EnterCodeScreen,
    CustomGameScreen,
    BattleStatsScreen,
    CampaignComplete,
    RoboPassScreen,
    BuildMode,
    TestMode,
    UpgradeBayDialog,
    Leaderboards,
    LeagueRewardsScreen,
    /// <summary>
    /// Deprecated and unused entries keep their slots so every later value stays the same.
    /// </summary>
    NOLONGERUSED_DebugScreen, // Deprecated - This is deleted in new Debug screen
    NOLONGERUSED_LeagueBadgeRewardsScreen,
    PaintColorSelector,
    ManageLoadoutScreen,
    BundleAwardDialog,
    UNUSED_OpenCrateScreen,
    /// <summary>
    /// Pinned at 40, so 38 and 39 belong to no screen; the entries below count on from 40.
    /// </summary>
    AwardedItemsScreen = 40,
    MothershipTutorialScreen,
    SimulationTutorialScreen,
    AvatarSelection,
    Friends,
    WorldSwitchLoading,
    ClanSeasonRewardScreen,
    BattleExperienceScreen,
    /// <summary>
    /// Placeholder that keeps 48 taken, as its name records.
    /// </summary>
    UNUSED_48,
    VotingAfterBattleScreen,
    ReconnectScreen,
    ConfirmationDialog,
    RobotConfigurationScreen,
    QuestProgressionScreen,
    RealMoneyStoreScreen,
    RoboPassBattleSummaryScreen,
    BuyPremiumOrCCAfterBattle,
    BuyRoboPassAfterBattle,
    WeaponUpgradeScreen,
    CosmeticActionsWheelScreen,
    /// <summary>
    /// New screens go after this one, at 61 and up.
    /// </summary>
    CosmeticActionsMenuScreen
}
