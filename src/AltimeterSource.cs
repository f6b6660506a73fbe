using System.Collections.Generic;

/// <summary>
/// The altitude range of the map and the altitude of each entity.
/// </summary>
internal sealed class AltimeterSource
{
	readonly Dictionary<uint, float> _altitudes;

	public readonly float minAltitude;
	public readonly float maxAltitude;

	public AltimeterSource(float minAltitude, float maxAltitude, Dictionary<uint, float> altitudes)
	{
		this.minAltitude = minAltitude;
		this.maxAltitude = maxAltitude;
		_altitudes = altitudes;
	}

	/// <summary>
	/// An entity with no altitude recorded is at the bottom of the range.
	/// </summary>
	public float GetAltitude(uint entityId)
	{
		float altitude;
		if (_altitudes != null && _altitudes.TryGetValue(entityId, out altitude))
			return altitude;
		return minAltitude;
	}
}
