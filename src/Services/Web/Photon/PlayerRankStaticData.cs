namespace Services.Web.Photon
{
    /// <summary>
    /// The fixed data of the player ranks.
    /// </summary>
    internal sealed class PlayerRankStaticData
    {
    }
}
