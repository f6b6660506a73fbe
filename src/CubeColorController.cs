/*
 * Applies validity and colour changes from cube events to each cube's CubeColorUpdater. For cubes
 * registered in CubeSlots, it forwards the change to the slot registry instead. Validity is
 * tracked by a per-cube counter, num: invalidation raises it, validation lowers it but not below
 * zero, and the shown state only changes when num moves between 0 and 1. The event listeners are
 * added on dependency injection and removed on framework destruction.
 */
using System;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.IoC;
using UnityEngine;

internal sealed class CubeColorController : IInitialize, IWaitForFrameworkDestruction
{
	/// <summary>
	/// Starts as a no-op lambda, so RefreshCube can invoke it without a null check even after every
	/// added callback has been removed.
	/// </summary>
	Action _onCubeRefreshed = () => { };
	/// <summary>
	/// Reused buffer for slot-registered cubes in RefreshCubes, cleared at the start of each call,
	/// so its contents last only until the next call.
	/// </summary>
	readonly FasterList<BlockData> _slotCubesToRefresh = new FasterList<BlockData>();

	[Inject] internal CubeEventSource  CubeEvents { private get; set; }
	[Inject] internal BlockGrid        GameObjectProvider { private get; set; }
	[Inject] internal CubeSlotRegistry CubeSlots { private get; set; }

	public void AddUpdateCallback(Action callback)
	{
		_onCubeRefreshed += callback;
	}

	public void RemoveUpdateCallback(Action callback)
	{
		_onCubeRefreshed -= callback;
	}

	void IInitialize.OnDependenciesInjected()
	{
		CubeEvents.AddResetListener(OnCubesReset);
		CubeEvents.AddValidatedListener(OnCubesValidated);
		CubeEvents.AddInvalidatedListener(OnCubesInvalidated);
		SetupShaderKeywords();
	}

	void SetupShaderKeywords()
	{
		Shader.DisableKeyword(StringLookup.iiz(115460852));
		Shader.EnableKeyword(StringLookup.iiz(115460618));
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		CubeEvents.RemoveValidatedListener(OnCubesValidated);
		CubeEvents.RemoveInvalidatedListener(OnCubesInvalidated);
		CubeEvents.RemoveResetListener(OnCubesReset);
	}

	/// <summary>
	/// A reset is handled exactly like an invalidation, so each cube's counter goes up by one.
	/// </summary>
	void OnCubesReset(FasterList<BlockData> cubes)
	{
		OnCubesInvalidated(cubes);
	}

	internal void OnCubeAdded(BlockData cube)
	{
	}

	internal void SetCubeColor(BlockData cube)
	{
		GameObject cubeObject = GameObjectProvider.GetCubeObjectAt(cube.gridCell);
		cubeObject.GetComponent<Mothership.CubeColorUpdater>().SetColor(cube.color);
	}

	void OnCubesInvalidated(FasterList<BlockData> cubes)
	{
		UpdateCubeStates(cubes, false);
	}

	void OnCubesValidated(FasterList<BlockData> cubes)
	{
		UpdateCubeStates(cubes, true);
	}

	/// <summary>
	/// Finds the cube from the object's local position turned into a grid cell and returns early if
	/// no entry is there. It applies the same counter rule as UpdateCubeStates, but notifies a
	/// registered cube on its own.
	/// </summary>
	internal void UpdateCubeState(GameObject cubeObject, bool isValid)
	{
		Int3 gridPosition = Ballistics.GetGridPosition(cubeObject.transform.localPosition, TargetType.Player);
		CubeEntry entry = GameObjectProvider.GetCubeEntryAt(gridPosition);
		if (entry == null)
			return;

		BlockData cube = entry.GetPlacedBlock();
		// Shown state flips only when this call crosses 0 and 1: validating at num 1 or
		// invalidating at num 0.
		if (isValid && cube.num == 1 || !isValid && cube.num == 0)
		{
			if (!CubeSlots.IsRegistered(cube))
				cubeObject.GetComponent<Mothership.CubeColorUpdater>().isValid = isValid;
			else
				CubeSlots.NotifyValidityChanged(cube);
		}

		// Counter changes after the check. For example, two invalidations take num from 0 to 2,
		// and the cube shows as valid again only on the second validation, when num goes from 1 to
		// 0.
		if (isValid)
		{
			if (cube.num > 0)
				cube.num--;
		}
		else
			cube.num++;
	}

	/// <summary>
	/// Unregistered cubes are updated directly, while registered ones are collected and sent in one
	/// NotifyValidityChanged call, which is skipped when none were collected.
	/// </summary>
	void UpdateCubeStates(FasterList<BlockData> cubes, bool isValid)
	{
		var slotCubes = new FasterList<BlockData>();
		for (int i = 0; i < cubes.Count; i++)
		{
			BlockData cube = cubes[i];
			if (isValid && cube.num == 1 || !isValid && cube.num == 0)
			{
				if (!CubeSlots.IsRegistered(cube))
				{
					GameObject cubeObject = GameObjectProvider.GetCubeObjectAt(cubes[i].gridCell);
					cubeObject.GetComponent<Mothership.CubeColorUpdater>().isValid = isValid;
				}
				else
					slotCubes.Add(cube);
			}

			if (isValid)
			{
				if (cube.num > 0)
					cube.num--;
			}
			else
				cube.num++;
		}

		if (slotCubes.Count > 0)
			CubeSlots.NotifyValidityChanged(slotCubes);
	}

	public void RefreshCube(BlockData cube)
	{
		// A cube whose nup equals nur is skipped entirely, including the refresh callbacks.
		if (cube.nup == cube.nur)
			return;

		_onCubeRefreshed();
		if (!CubeSlots.IsRegistered(cube))
		{
			GameObject cubeObject = GameObjectProvider.GetCubeObjectAt(cube.gridCell);
			cubeObject.GetComponent<Mothership.CubeColorUpdater>().SetColor(cube.color);
		}
		else
			CubeSlots.NotifyColourChanged(cube);
	}

	/// <summary>
	/// Unlike RefreshCube, this has no nup/nur check and runs no callbacks; registered cubes go out
	/// in a single notification.
	/// </summary>
	internal void RefreshCubes(FasterList<BlockData> cubes)
	{
		_slotCubesToRefresh.FastClear();
		for (int i = 0; i < cubes.Count; i++)
		{
			BlockData cube = cubes[i];
			if (!CubeSlots.IsRegistered(cube))
			{
				GameObject cubeObject = GameObjectProvider.GetCubeObjectAt(cube.gridCell);
				cubeObject.GetComponent<Mothership.CubeColorUpdater>().SetColor(cube.color);
			}
			else
				_slotCubesToRefresh.Add(cube);
		}

		if (_slotCubesToRefresh.Count > 0)
			CubeSlots.NotifyColourChanged(_slotCubesToRefresh);
	}
}
