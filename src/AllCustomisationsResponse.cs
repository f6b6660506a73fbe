using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class AllCustomisationsResponse
{
	public readonly Dictionary<byte, object> parameters;

	public AllCustomisationsResponse(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
