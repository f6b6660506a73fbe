using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Invites the injected name to be a friend; answered with the cached friend list.
/// </summary>
internal interface InviteFriendRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}
