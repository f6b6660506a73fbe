/// <summary>
/// Returns an array of GameModeData through GetModules.
/// </summary>
interface RewardData
{
    GameModeData[] GetModules();
}
