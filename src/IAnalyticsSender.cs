using Svelto.ServiceLayer;

/// <summary>
/// The factory of the analytics requests.
/// </summary>
internal interface IAnalyticsSender : IServiceRequestFactory
{
}
