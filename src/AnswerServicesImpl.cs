/// <summary>
/// The factory of the requests whose answers the social and status screens wait for: the game's
/// request factory under that interface.
/// </summary>
internal sealed class AnswerServicesImpl : ServiceRequestFactoryImpl, AnswerServices
{
}
