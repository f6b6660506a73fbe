using System.Collections.Generic;
using Services.Web.Photon;
using Svelto.ServiceLayer;

namespace ServiceLayer
{
    /// <summary>
    /// Reads the upgrade data of each weapon, by item id.
    /// </summary>
    internal interface WeaponUpgradeDataRequest : IServiceRequest, IAnswerOnComplete<Dictionary<int, WeaponUpgradeData>>
    {
    }
}
