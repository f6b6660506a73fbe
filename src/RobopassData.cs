using System.Collections.Generic;

/// <summary>
/// Data the server answered: the answer's parameters by key.
/// </summary>
internal sealed class RobopassData
{
	public readonly Dictionary<byte, object> parameters;

	public RobopassData(Dictionary<byte, object> parameters)
	{
		this.parameters = parameters;
	}
}
