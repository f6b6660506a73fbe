using Svelto.IoC;

namespace Mothership
{
	/// <summary>
	/// The garage's tutorial screen; injected from the scene, it binds itself to its mediator.
	/// </summary>
	internal sealed class MothershipTutorialScreen : TutorialScreenBase, IInitialize
	{
		[Inject] internal MothershipTutorialMediator mediator { private get; set; }

		public void OnDependenciesInjected()
		{
			mediator.BindTutorialScreen(this);
		}
	}
}
