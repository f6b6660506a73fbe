using Svelto.ServiceLayer;

/// <summary>
/// Makes the service requests whose answers the social and status screens wait for.
/// </summary>
internal interface AnswerServices : IServiceRequestFactory
{
}
