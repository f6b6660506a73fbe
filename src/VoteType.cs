/// <summary>
/// The categories robots are voted in after a battle; the server keys the thresholds by these
/// names.
/// </summary>
public enum VoteType
{
    BestLooking
}
