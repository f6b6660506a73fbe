/*
 * Carries property keys, custom and player property maps, a timestamp and an enabled flag, all set
 * once.
 */
using System.Collections.Generic;

internal sealed class ResultPayload
{
	public ResultPayload(string[] propertyKeys, Dictionary<string, object> customProperties, Dictionary<string, object> playerProperties, long timestamp, bool isEnabled)
	{
		// The array and dictionaries are kept as passed, not copied, so later edits by the caller
		// show through.
		PropertyKeys = propertyKeys;
		CustomProperties = customProperties;
		PlayerProperties = playerProperties;
		Timestamp = timestamp;
		IsEnabled = isEnabled;
	}

	public string[] PropertyKeys { get; private set; }

	public Dictionary<string, object> CustomProperties { get; private set; }

	public Dictionary<string, object> PlayerProperties { get; private set; }

	public long Timestamp { get; private set; }

	public bool IsEnabled { get; private set; }
}
