using System.Collections.Generic;

/// <summary>
/// The taunts configuration: for each taunt group, the prefab that is active and the sound it
/// plays.
/// </summary>
internal sealed class TauntsDeserialisedData
{
	public readonly Dictionary<string, string> ActivePrefabNamesForGroupNames;
	public readonly Dictionary<string, string> SoundNamesForGroupNames;

	public TauntsDeserialisedData(Dictionary<string, string> activePrefabNamesForGroupNames, Dictionary<string, string> soundNamesForGroupNames)
	{
		ActivePrefabNamesForGroupNames = activePrefabNamesForGroupNames;
		SoundNamesForGroupNames = soundNamesForGroupNames;
	}
}
