using Svelto.ServiceLayer;

/// <summary>
/// Sends one item's update; answered with no result.
/// </summary>
internal interface IItemUpdateRequest : IServiceRequest<ItemUpdateDependency>, IAnswerOnComplete
{
}
