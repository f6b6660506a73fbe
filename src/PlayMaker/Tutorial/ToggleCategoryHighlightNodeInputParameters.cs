namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that highlights a cube category or clears its highlight.
	/// </summary>
	internal sealed class ToggleCategoryHighlightNodeInputParameters : NodeInputParameters
	{
		public ToggleCategoryHighlightNodeInputParameters(CubeCategory category, bool isHighlighted) : base(category, isHighlighted)
		{
		}
	}
}
