/*
 * Holds one campaign game mode's settings in read-only fields that only the constructor sets, so
 * no field is ever pointed elsewhere. The arrays stay the caller's own objects, so changes to
 * their elements show through.
 */
using Simulation.SinglePlayerCampaign.DataTypes;

/// <summary>
/// The definition of one campaign game mode as the server sends it.
/// </summary>
internal sealed class GameModeData
{
    public readonly string campaignId;
    public readonly GameModeType2 gameModeType;
    public readonly string[] availableBiomes;
    public readonly ItemCategory[] unlockedCategories;
    /// <summary>
    /// This count is stored apart from waves, and the constructor never compares it with that
    /// array's length.
    /// </summary>
    public readonly int numberOfWaves;
    public readonly int subFaction;
    public readonly string planetId;
    public readonly string missionId;
    public readonly string planetDescriptorType;
    public readonly string[] startItems;
    /// <summary>
    /// This is a jagged array: each inner array may have its own length, and none is checked here.
    /// </summary>
    public readonly string[][] countDowns;
    public readonly CampaignDifficultySetting[] difficultySettings;
    public readonly int[] depletableResourceIndex;
    /// <summary>
    /// Nothing here ties this array's length to depletableResourceIndex or to any other array.
    /// </summary>
    public readonly bool[] isProgressMonitorEnabledPerResource;
    public readonly string environmentPlanet;
    public readonly WaveGroup[] waves;

    /// <summary>
    /// Each argument goes into the field of the same name with no checks, so nulls and empty arrays
    /// pass through as given.
    /// </summary>
    public GameModeData(string campaignId, GameModeType2 gameModeType, string[] availableBiomes, ItemCategory[] unlockedCategories, int numberOfWaves, int subFaction,
                        string planetId, string missionId, string planetDescriptorType, string[] startItems, string[][] countDowns, CampaignDifficultySetting[] difficultySettings,
                        int[] depletableResourceIndex, bool[] isProgressMonitorEnabledPerResource, string environmentPlanet, WaveGroup[] waves)
    {
        this.campaignId = campaignId;
        this.gameModeType = gameModeType;
        this.availableBiomes = availableBiomes;
        this.unlockedCategories = unlockedCategories;
        this.numberOfWaves = numberOfWaves;
        this.subFaction = subFaction;
        this.planetId = planetId;
        this.missionId = missionId;
        this.planetDescriptorType = planetDescriptorType;
        this.startItems = startItems;
        this.countDowns = countDowns;
        this.difficultySettings = difficultySettings;
        this.depletableResourceIndex = depletableResourceIndex;
        this.isProgressMonitorEnabledPerResource = isProgressMonitorEnabledPerResource;
        this.environmentPlanet = environmentPlanet;
        this.waves = waves;
    }
}
