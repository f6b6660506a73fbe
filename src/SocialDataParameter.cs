using System.Collections.Generic;

/// <summary>
/// Base of what a social data load sends first: the parameters of the social update operation.
/// </summary>
internal abstract class SocialDataParameter
{
	public readonly Dictionary<byte, object> requestData;

	protected SocialDataParameter(Dictionary<byte, object> requestData)
	{
		this.requestData = requestData;
	}
}
