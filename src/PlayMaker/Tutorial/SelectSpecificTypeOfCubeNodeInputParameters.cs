namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that selects a cube type, given as hex text.
	/// </summary>
	internal sealed class SelectSpecificTypeOfCubeNodeInputParameters : NodeInputParameters
	{
		public SelectSpecificTypeOfCubeNodeInputParameters(string cubeType) : base(cubeType)
		{
		}
	}
}
