using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class GtlResponse
{
	public readonly Dictionary<byte, object> parameters;

	public GtlResponse(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
