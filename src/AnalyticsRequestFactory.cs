using Svelto.ServiceLayer;

/// <summary>
/// The factory of the analytics requests.
/// </summary>
internal sealed class AnalyticsRequestFactory : ServiceRequestFactoryImpl, IAnalyticsSender
{
}
