using System.Collections.Generic;

/// <summary>
/// The ground height markers of the scene, registered as they start.
/// </summary>
internal sealed class GroundHeightRegistry
{
	readonly List<GroundHeightMarker> _markers = new List<GroundHeightMarker>();

	public void Register(GroundHeightMarker marker)
	{
		_markers.Add(marker);
	}
}
