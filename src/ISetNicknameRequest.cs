using Svelto.ServiceLayer;

/// <summary>
/// Sets the player's nickname.
/// </summary>
internal interface ISetNicknameRequest : IServiceRequest<string>, IAnswerOnComplete
{
}
