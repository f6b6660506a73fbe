namespace Mothership
{
	/// <summary>
	/// The garage's tutorial screen.
	/// </summary>
	internal sealed class MothershipTutorialScreen : TutorialScreenBase
	{
	}
}
