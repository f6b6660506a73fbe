using Svelto.ServiceLayer;

/// <summary>
/// Analytics request logging the purchase queue exit.
/// </summary>
internal interface ServiceRequestBase2 : IServiceRequest<PurchaseParameters>, IAnswerOnComplete
{
}
