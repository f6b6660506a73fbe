using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class SessionInfo2
{
	public readonly Dictionary<byte, object> parameters;

	public SessionInfo2(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
