/// <summary>
/// Previous and current sub-rank and rating, an animate flag and player rank static data; all
/// members are writable.
/// </summary>
interface IPlayerRankInfo
{
    bool shouldAnimate {get;set;}
    int previousSubRank {get;set;}
    int previousRating {get;set;}
    int currentSubRank {get;set;}
    int currentRating {get;set;}
    Services.Web.Photon.PlayerRankStaticData staticData {get;set;}
}
