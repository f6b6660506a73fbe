/*
 * Waypoint positions with an enabled flag that defaults to true.
 */
using UnityEngine;

internal sealed class WaypointData
{
	public Vector3[] Positions;
	public bool IsEnabled = true;
}
