using Svelto.ServiceLayer;

/// <summary>
/// Sends the injected level source; answered with the server's verdict.
/// </summary>
internal interface IBoolRequest : IServiceRequest<LevelSource>, IAnswerOnComplete<bool>
{
}
