namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that highlights a cube type or clears its highlight.
	/// </summary>
	internal sealed class ToggleCubeHighlightingNodeInputParameters : NodeInputParameters
	{
		public ToggleCubeHighlightingNodeInputParameters(CubeTypeID cubeType, bool isHighlighted) : base(cubeType, isHighlighted)
		{
		}
	}
}
