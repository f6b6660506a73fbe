using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class haz
{
	public readonly Dictionary<byte, object> parameters;

	public haz(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
