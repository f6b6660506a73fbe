/*
 * Builds a parameterless operation request and turns its response into a GameModeInfo holding one
 * GameModeData per campaign plus version parameters. The response carries a binary blob under key
 * 64, a Hashtable of per-campaign wave records under key 70, and a version header under key 69.
 * Deserialize reads the blob in order and, partway through each campaign, pulls that campaign's
 * wave groups from the Hashtable by campaign id, so the blob's ids and the Hashtable's keys must
 * agree. A malformed field or missing key throws rather than being skipped.
 */
using System.Runtime.CompilerServices;
using ExitGames.Client.Photon;
using SinglePlayerCampaign.GUI.Mothership.DataTypes;
using SinglePlayerCampaign.RunningState.ServicesLayer;
using Svelto.ServiceLayer;
using System.IO;
using Simulation.SinglePlayerCampaign.DataTypes;
using Svelto.ECS;
using Svelto.DataStructures;
using SinglePlayerCampaign;
using System;

internal sealed class GameModeRequest: OperationRequestBase<GameModeInfo>,
       IGameRequest,
       IServiceRequest,
       IAnswerOnComplete<GameModeInfo>,
       IShareableRequest
{
    public GameModeRequest() : base((byte)Operations.GetPublicCampaigns, (int)FailOverType.LobbyRetry, 3){}

    protected override byte GetOperationCode()
    {
        return 65;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        // The request carries no parameters, but an empty dictionary is still supplied.
        var           data               = new OperationRequest
                                           {
                                               Parameters    = new System.Collections.Generic.Dictionary<byte, System.Object>(),
                                               OperationCode = GetOperationCode()
                                           };
        return data;
    }

    protected override GameModeInfo ProcessResponse(OperationResponse result)
    {
        // The casts expect each key to be present with the stated type; a wrong type throws
        // InvalidCastException.
        byte[] bytes                     = (byte[])result[(byte)64];
        var            dif               = (Hashtable)result[(byte)70];
        var            batchedVersionParams = (Hashtable)result[(byte)69];

        var            data              = Deserialize(bytes, dif);
        var           gameModeVersionParams = GetBatchedPlanetVersions(batchedVersionParams);
        var           response          = new GameModeInfo(gameModeVersionParams, data);
                                           
        return response;
    }

    private static GameModeVersionParams GetBatchedPlanetVersions(Hashtable headerData)
    {
        // PatchVersion must be a boxed int and DLCModes a Hashtable of string ids to bool flags;
        // each flag is copied into a typed dictionary.
        int patchVersion = (int)headerData[(object)"PatchVersion"];      
        Hashtable dlcModes = (Hashtable)headerData[(object)"DLCModes"];     
        System.Collections.Generic.Dictionary<string, bool > _dlcModes = new  System.Collections.Generic.Dictionary<string, bool>(dlcModes.Count);

        foreach (System.Collections.DictionaryEntry entry in dlcModes)
        {
            var modeID = (string) entry.Key;
            var mandatory = (bool) entry.Value;
            _dlcModes[modeID] = mandatory;
        }
        
        var gameModeVersionParams = new GameModeVersionParams(_dlcModes, patchVersion);
        return gameModeVersionParams;
    }

    private static GameModeData[] Deserialize(byte[] bytes, Hashtable campaignDifficultyRecords)
    {
        using (var memoryStream = new MemoryStream(bytes))
        using (BinaryReader reader = new BinaryReader(memoryStream))
        {
            // The blob is read in a fixed order: the campaign count, then the fields below for
            // each campaign. ReadString expects BinaryWriter's length-prefixed strings and
            // ReadInt32 little-endian ints, so the writer must use the same layout.
            int campaignCount = reader.ReadInt32();
            // A count of 0 yields an empty array; a negative count makes the allocation throw.
            GameModeData[] campaignDatum = new GameModeData[campaignCount]; 
            for (int i = 0; i < campaignCount; i++)
            {
                string campaignId    = reader.ReadString();
                int    availableBiomesCount = reader.ReadInt32();
                string[]                availableBiomes      = new string[availableBiomesCount]; 
                for(int j = 0; j < availableBiomesCount; ++j)
                {
                    availableBiomes[j] = reader.ReadString(); 
                }
                    
                int unlockedCategoriesCount = reader.ReadInt32(); 
                ItemCategory[] unlockedCategories = new ItemCategory[unlockedCategoriesCount]; 
                for (int j = 0; j < unlockedCategoriesCount; j++)
                {
                    string categoryString = reader.ReadString();
                    // Enum.Parse here is case-sensitive and throws ArgumentException for a name
                    // that matches no ItemCategory member.
                    ItemCategory category =
                        (ItemCategory) Enum.Parse(typeof(ItemCategory), categoryString);
                    unlockedCategories[j] = category;
                }
                
                int numberOfWaves      = reader.ReadInt32();
                int subFaction         = reader.ReadInt32();
                string        planetId             = reader.ReadString();
                string        missionId            = reader.ReadString();
                string planetDescriptorType = reader.ReadString();
                int startItemHashCount = reader.ReadInt32();
                string[] startItems = new string[startItemHashCount]; 
                for(int j = 0; j < startItemHashCount; ++j)
                {
                    startItems[j] = reader.ReadString(); 
                }
                
                int countDownsCount = reader.ReadInt32();
                // This is a jagged array with a count per outer entry, so inner lengths can
                // differ: counts 2 and 0 give one two-string entry and one empty one.
                string[][] countDowns = new string[countDownsCount][]; 
                for (int j = 0; j < countDownsCount; j++)
                {
                    int innerCountDownsCount = reader.ReadInt32();
                    countDowns[j] = new string[innerCountDownsCount];  
                    for (int k = 0; k < innerCountDownsCount; k++)
                    {
                    
                        countDowns[j][k] = reader.ReadString(); 
                    }
                }
               
                // Waves come from the Hashtable, not the stream. campaignId maps to a
                // per-difficulty table, "Length"+campaignId to the difficulty count, and
                // WaveRecords+campaignId to the game mode type. The stream position is untouched
                // here, so reading resumes with the difficulty settings below.
                var difficultyDependent = (Hashtable) campaignDifficultyRecords[campaignId];
                int diffCount           = (int)campaignDifficultyRecords["Length" + campaignId];

                                              FasterList<WaveGroup> waveList   = new FasterList<WaveGroup>(diffCount);
                var gameModeType = (GameModeType2) campaignDifficultyRecords[PlanetDownloadManager.WaveRecords + campaignId];

                for (int j = 0; j < diffCount; j++)
                {
                    // Within a difficulty table, integer key j holds the wave Hashtable and
                    // WaveCountPrefix + j holds its wave count; each wave's fields are read by the
                    // PlanetDownloadManager keys.
                    var waveRecord =  (Hashtable) difficultyDependent[j];
                    int waveCount = (int)difficultyDependent[PlanetDownloadManager.WaveCountPrefix + j];
                    var waves = new FasterList<WaveRobot>(waveCount);
                    for (int l = 0; l < waveCount; l++)
                    {
                        var tuple = (Hashtable) waveRecord[l];
                        string name = (string) tuple[PlanetDownloadManager.WaveRecordNameHash];
                        string assembly = (string) tuple[PlanetDownloadManager.WaveRecordAssembliesHash];
                        string arguments = (string) tuple[PlanetDownloadManager.WaveRecordArgsHash];
                        string cameraJSON = (string) tuple[PlanetDownloadManager.WaveRecordCameraHash];
                        int versionHash = (int) tuple[PlanetDownloadManager.WaveRecordVersionHash];

                        var record = new WaveRobot(name, assembly, arguments, cameraJSON, versionHash);
                        waves.Add(record);
                    }
                    
                    var difficulty_wave = new WaveGroup(waves.ToArrayFast());
                    waveList.Add(difficulty_wave);
                }

                int campaignDifficultySettingsCount = reader.ReadInt32();
                                           CampaignDifficultySetting[] campaignDifficultySettings =
                    new CampaignDifficultySetting[campaignDifficultySettingsCount];
                for (int j = 0; j < campaignDifficultySettingsCount; j++)
                {
                    // Each setting is length-prefixed, so CampaignDifficultySetting receives
                    // exactly its own bytes; if the stream ends early, ReadBytes returns fewer
                    // bytes instead of throwing.
                    int                     campaignDifficultySettingByteCount = reader.ReadInt32();
                    byte[]                  campaignDifficultySettingsByte     = 
                        reader.ReadBytes(campaignDifficultySettingByteCount);
                    var campaignDifficultySetting =
                        new CampaignDifficultySetting(campaignDifficultySettingsByte);
                    campaignDifficultySettings[j] = campaignDifficultySetting;
                }

                // Both arrays are sized by the difficulty-setting count and indexed by
                // resourceIndex from the stream, so each index must be below that count. Entries
                // the stream never names stay 0 and false, and a repeated index keeps its last
                // values.
                int[]  depletableResourceIndex      = new int[campaignDifficultySettingsCount];
                bool[] isProgressMonitorEnabledPerResource = new bool[campaignDifficultySettingsCount];
                int    resourcesCount               = reader.ReadInt32();
                for (int j = 0; j < resourcesCount; j++)
                {
                    int    resourceIndex          = reader.ReadInt32();
                    int    depletableResourceInde = reader.ReadInt32();
                    bool   progressMonitorEnabled = reader.ReadBoolean();
                    depletableResourceIndex[resourceIndex]      = depletableResourceInde;
                    isProgressMonitorEnabledPerResource[resourceIndex] = progressMonitorEnabled;
                }

                // This is the last string in a campaign's record; the next campaign's data starts
                // right after it.
                string enivonmentPlanet = reader.ReadString();
                var campaignData = new GameModeData(campaignId, gameModeType, availableBiomes, unlockedCategories, numberOfWaves, subFaction,
                                                    planetId, missionId, planetDescriptorType, startItems, countDowns, campaignDifficultySettings,
                                                    depletableResourceIndex, isProgressMonitorEnabledPerResource, enivonmentPlanet, waveList.ToArrayFast());
                campaignDatum[i] = campaignData;
            }

            return campaignDatum;
        }
    }
}
