/*
 * Byte parameter codes numbered 0 to 19 without gaps, each a distinct key.
 */
using JetBrains.Annotations;

namespace SinglePlayerServiceLayer.Photon
{
    public enum SinglePlayerParameterCode : byte
    {
        Guid = 0,
        StaticData = 1,
        Text = 2,
        MachineModel = 3,
        RobotName = 4,
        Flag = 5,
        ExperienceValue = 6,
        MachineColors = 7,
        PlayerDependencyData = 8,
        TdmGameResult = 9,
        GameResult = 10,
        YourPlayerNewSeasonXPValues = 11,
        SinglePlayerLongPlayMultiplier = 12,
        GameModeType = 13,
        MapName = 14,
        IsRanked = 15,
        IsBrawl = 16,
        IsCustomGame = 17,
        /// <summary>
        /// Marked UsedImplicitly so JetBrains analysis does not report it as unused, although
        /// nothing in view references it.
        /// </summary>
        [UsedImplicitly] ReconnectGameGUID = 18,
        EacTokenString = 19,
    }
}
