/*
 * Byte operation codes; 3 has no member, so the values run 1, 2, 4, 5.
 */
namespace SinglePlayerServiceLayer.Photon
{
    public enum SinglePlayerOperationCode : byte
    {
        LoadTdmAiRobots = 1,
        SaveTdmGameAwards = 2,
        StartEacValidation = 4,
        FinishEacValidation = 5
    }
}
