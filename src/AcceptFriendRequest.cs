using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Accepts the friend invite of the injected name; answered with the cached friend list.
/// </summary>
internal interface AcceptFriendRequest : IServiceRequest<string>, IAnswerOnComplete<IList<Friend>>
{
}
