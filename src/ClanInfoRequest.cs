using Svelto.ServiceLayer;

/// <summary>
/// Asks for the player's own clan; answered with null when the player is in none.
/// </summary>
internal interface ClanInfoRequest : IServiceRequest, IAnswerOnComplete<ClanInfo>
{
}
