using System.Collections.Generic;

/// <summary>
/// Start-up data as the server answered it: the answer's parameters by key.
/// </summary>
internal sealed class efs
{
	public readonly Dictionary<byte, object> parameters;

	public efs(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
