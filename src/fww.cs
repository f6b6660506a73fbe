using Svelto.ServiceLayer;

/// <summary>
/// Sets the player's nickname.
/// </summary>
internal interface fww : IServiceRequest<string>, IAnswerOnComplete
{
}
