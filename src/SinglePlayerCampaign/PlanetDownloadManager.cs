namespace SinglePlayerCampaign
{
    /// <summary>
    /// The keys under which the game-mode answer carries the campaign wave records. The protocol
    /// gives them; they are handed in with Configure before the answer is read.
    /// </summary>
    internal static class PlanetDownloadManager
    {
        public static string WaveRecords { get; private set; }
        public static string WaveCountPrefix { get; private set; }
        public static string WaveRecordNameHash { get; private set; }
        public static string WaveRecordAssembliesHash { get; private set; }
        public static string WaveRecordArgsHash { get; private set; }
        public static string WaveRecordCameraHash { get; private set; }
        public static string WaveRecordVersionHash { get; private set; }

        public static void Configure(string waveRecords, string waveCountPrefix, string nameHash, string assembliesHash,
                                     string argsHash, string cameraHash, string versionHash)
        {
            WaveRecords = waveRecords;
            WaveCountPrefix = waveCountPrefix;
            WaveRecordNameHash = nameHash;
            WaveRecordAssembliesHash = assembliesHash;
            WaveRecordArgsHash = argsHash;
            WaveRecordCameraHash = cameraHash;
            WaveRecordVersionHash = versionHash;
        }
    }
}
