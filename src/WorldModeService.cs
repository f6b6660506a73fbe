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
		WorldSwitchSource.AddWorldSwitchListener(OnWorldSwitch);
	}

	public void OnFrameworkDestroyed()
	{
		WorldSwitchSource.RemoveWorldSwitchListener(OnWorldSwitch);
	}

	void OnWorldSwitch(WorldSwitchMode mode)
	{
		_currentMode = mode;
	}

	public WorldSwitchMode GetCurrentWorldMode()
	{
		return _currentMode;
	}

	/// <summary>
	/// Moves the main camera to the position and turns it to look at the point.
	/// </summary>
	public void PlaceCamera(Vector3 position, Vector3 lookAt)
	{
		Transform cameraTransform = Camera.main.transform;
		cameraTransform.position = position;
		cameraTransform.LookAt(lookAt);
	}
}
