using Svelto.ServiceLayer;

/// <summary>
/// The factory of the analytics requests.
/// </summary>
internal sealed class aye : ServiceRequestFactoryImpl, IAnalyticsSender
{
}
