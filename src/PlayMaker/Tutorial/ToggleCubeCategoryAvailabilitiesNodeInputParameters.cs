namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that sets which cube categories are available, indexed by category.
	/// </summary>
	internal sealed class ToggleCubeCategoryAvailabilitiesNodeInputParameters : NodeInputParameters
	{
		public ToggleCubeCategoryAvailabilitiesNodeInputParameters(bool[] availableCategories) : base(availableCategories)
		{
		}
	}
}
