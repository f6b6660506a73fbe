using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Sends a social update with the given operation parameters.
/// </summary>
internal interface SocialUpdateRequest : IServiceRequest<Dictionary<byte, object>>, IAnswerOnComplete
{
}
