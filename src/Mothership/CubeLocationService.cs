using System.Collections.Generic;
using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The cube locations the tutorial asks the player to fill: each a position, a rotation (or any
	/// rotation) and a cube type. A location is filled when a cube of its type is placed there.
	/// </summary>
	internal sealed class CubeLocationService
	{
		sealed class CubeLocation
		{
			public Vector3 position;
			public Quaternion rotation;
			public CubeTypeID cubeType;
			public bool anyOrientation;
			public bool filled;
		}

		readonly List<CubeLocation> _locations = new List<CubeLocation>();

		internal bool HasFilledAllCubeLocations()
		{
			for (int i = 0; i < _locations.Count; i++)
			{
				if (!_locations[i].filled)
				{
					return false;
				}
			}
			return true;
		}

		internal void ClearLocations()
		{
			_locations.Clear();
		}

		internal void AddCubeLocation(Vector3 localPosition, Quaternion localRotation, CubeTypeID cubeType, bool canBeAnyOrientation)
		{
			CubeLocation location = new CubeLocation();
			location.position = localPosition;
			location.rotation = localRotation;
			location.cubeType = cubeType;
			location.anyOrientation = canBeAnyOrientation;
			_locations.Add(location);
		}

		/// <summary>
		/// Marks the location at the cube's position as filled when the type and rotation fit it.
		/// </summary>
		internal void OnCubePlaced(Vector3 localPosition, Quaternion localRotation, CubeTypeID cubeType)
		{
			for (int i = 0; i < _locations.Count; i++)
			{
				CubeLocation location = _locations[i];
				if (location.position == localPosition && location.cubeType.Equals(cubeType) && (location.anyOrientation || location.rotation == localRotation))
				{
					location.filled = true;
				}
			}
		}
	}
}
