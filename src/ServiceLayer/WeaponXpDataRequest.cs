using Services.Web.Photon;
using Svelto.ServiceLayer;

namespace ServiceLayer
{
    /// <summary>
    /// Reads the static weapon power data: the damage multiplier of each power index, by item size.
    /// </summary>
    internal interface WeaponXpDataRequest : IServiceRequest, IAnswerOnComplete<WeaponXpStaticData>
    {
    }
}
