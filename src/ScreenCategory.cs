/// <summary>
/// Screen categories with explicit values; no member has the values 1 or 2, so casting those gives
/// unnamed values.
/// </summary>
enum ScreenCategory
{
    None = 0,
    Training = 3,
    Custom = 4,
    GameModePreferences = 5,
    SinglePlayerCampaignList = 6
}
