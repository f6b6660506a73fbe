using Svelto.IoC;

namespace Services.Gui
{
	/// <summary>
	/// The loading screen: shown under a key and hidden with the same key, full screen or not.
	/// </summary>
	internal sealed class LoadingScreenController
	{
		[Inject]
		internal ILoadingIndicator LoadingIndicator { private get; set; }

		internal bool isFullScreen { get; private set; }

		internal void nxp(bool fullScreen)
		{
			isFullScreen = fullScreen;
		}

		internal void nxu(string key, bool blocking)
		{
			LoadingIndicator.nxu(key, blocking);
		}

		internal void nxv(string key)
		{
			LoadingIndicator.nxv(key);
		}
	}
}
