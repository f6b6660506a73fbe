using Mothership;
using System.Collections.Generic;
using UnityEngine;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that sets up the cube locations to fill: their orientations, their positions, the cube type as hex text, and whether earlier locations are dropped.
	/// </summary>
	internal sealed class SetupValidCubeLocationsListInputParameters : NodeInputParameters
	{
		public SetupValidCubeLocationsListInputParameters(List<ValidCubeLocationOrientations> orientations, List<Vector3> localPositions, string cubeType, bool flushAllPreviousLocations) : base(orientations, localPositions, cubeType, flushAllPreviousLocations)
		{
		}
	}
}
