using Svelto.Context;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The garage's world mode, as the last world switch reported it, and the placement of the main
/// camera.
/// </summary>
internal sealed class WorldModeService : INavigationService, IInitialize, IWaitForFrameworkDestruction
{
	[Inject]
	internal GameModeService WorldSwitchSource { private get; set; }

	WorldSwitchMode _currentMode;

	public void OnDependenciesInjected()
	{
		WorldSwitchSource.__nef528274ea52a4cb425d969b(OnWorldSwitch);
	}

	public void OnFrameworkDestroyed()
	{
		WorldSwitchSource.__nfc676a6531bd9bef153cff54(OnWorldSwitch);
	}

	void OnWorldSwitch(WorldSwitchMode mode)
	{
		_currentMode = mode;
	}

	public WorldSwitchMode __nab3ef378152de3b2643cecd4()
	{
		return _currentMode;
	}

	/// <summary>
	/// Moves the main camera to the position and turns it to look at the point.
	/// </summary>
	public void ptl(Vector3 position, Vector3 lookAt)
	{
		Transform cameraTransform = Camera.main.transform;
		cameraTransform.position = position;
		cameraTransform.LookAt(lookAt);
	}
}
