using System.Collections.Generic;

/// <summary>
/// Values that replace a request's parameters, by parameter key.
/// </summary>
internal sealed class ParameterOverride
{
    public readonly Dictionary<byte, object> parameters = new Dictionary<byte, object>();
}
