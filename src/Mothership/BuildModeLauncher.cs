using Svelto.Command;
using UnityEngine.SceneManagement;

namespace Mothership
{
	/// <summary>
	/// Switches into build mode: loads the build mode's map.
	/// </summary>
	internal sealed class BuildModeLauncher : IInjectableCommand<BuildModeLaunchRequest>
	{
		BuildModeLaunchRequest _launch;

		public ICommand Inject(BuildModeLaunchRequest launch)
		{
			_launch = launch;
			return this;
		}

		public void Execute()
		{
			SceneManager.LoadSceneAsync(_launch.mapFileName);
		}
	}
}
