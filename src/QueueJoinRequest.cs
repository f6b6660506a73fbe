using Svelto.ServiceLayer;

/// <summary>
/// Joins the matchmaking queue; answered with the queue position.
/// </summary>
internal interface QueueJoinRequest : IServiceRequest<QueueJoinData>, IAnswerOnComplete<MatchResult>
{
}
