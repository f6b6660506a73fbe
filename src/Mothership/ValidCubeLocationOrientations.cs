namespace Mothership
{
	/// <summary>
	/// The rotation a tutorial cube location accepts, about the vertical axis.
	/// </summary>
	internal enum ValidCubeLocationOrientations
	{
		Orientation_0,
		Orientation_90,
		Orientation_180,
		Orientation_270,
		Any
	}
}
