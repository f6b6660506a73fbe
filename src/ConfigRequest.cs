/// <summary>
/// Asks for the client configuration of the current map.
/// </summary>
internal interface ConfigRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<ConfigResult>
{
}
