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

		internal void SetFullScreen(bool fullScreen)
		{
			isFullScreen = fullScreen;
		}

		internal void Show(string key, bool blocking)
		{
			LoadingIndicator.ShowIndicator(key, blocking);
		}

		internal void Hide(string key)
		{
			LoadingIndicator.HideIndicator(key);
		}
	}
}
