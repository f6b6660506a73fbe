/*
 * Byte event codes numbered 0 to 6 without gaps.
 */
using JetBrains.Annotations;

namespace SinglePlayerServiceLayer.Photon
{
    public enum SinglePlayerEventCode : byte
    {
        /// <summary>
        /// UsedImplicitly keeps JetBrains analysis from reporting this member as unused.
        /// </summary>
        [UsedImplicitly] DuplicateLogin = 0,
        MasterSlaveDeniedCCUMax = 1,
        CCUCheckPassCode = 2,
        SpawnRobot = 3,
        SpawnRobotError = 4,
        UpdateExperience = 5,
        NoRobotFoundError = 6,
    }
}
