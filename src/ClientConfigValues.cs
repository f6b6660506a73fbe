using System.Collections.Generic;

/// <summary>
/// The client's configuration values by key (service URLs and the like).
/// </summary>
internal static class ClientConfigValues
{
	static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

	/// <summary>
	/// False when the key is not configured or holds a value of another type.
	/// </summary>
	public static bool TryGetValue<T>(string key, out T value)
	{
		object stored;
		if (_values.TryGetValue(key, out stored) && stored is T)
		{
			value = (T)stored;
			return true;
		}

		value = default(T);
		return false;
	}
}
