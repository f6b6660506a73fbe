using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class dtt
{
	public readonly Dictionary<byte, object> parameters;

	public dtt(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
