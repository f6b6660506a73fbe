using Svelto.ServiceLayer;

/// <summary>
/// Start-up authorization request, configured by RequestOptions.
/// </summary>
internal interface ServiceRequestBase4 : IServiceRequest<RequestOptions>, IAnswerOnComplete
{
}
