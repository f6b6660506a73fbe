using Svelto.ServiceLayer;

namespace Services.Web.BackEnd.Inventory
{
    /// <summary>
    /// Reads a player's item version.
    /// </summary>
    internal interface ItemsRequest : IServiceRequest<string>, IAnswerOnComplete<VersionNumber>
    {
    }
}
