using System;
using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The cubes that sit in slots: a slot cube's validity and colour changes go to the handlers it
/// was registered with instead of to the cube's own object.
/// </summary>
internal sealed class CubeSlotRegistry
{
	sealed class Handlers
	{
		public Action<BlockData> onValidityChanged;
		public Action<BlockData> onColourChanged;
	}

	readonly Dictionary<BlockData, Handlers> _slotCubes = new Dictionary<BlockData, Handlers>();

	internal void Register(BlockData cube, Action<BlockData> onValidityChanged, Action<BlockData> onColourChanged)
	{
		Handlers handlers = new Handlers();
		handlers.onValidityChanged = onValidityChanged;
		handlers.onColourChanged = onColourChanged;
		_slotCubes[cube] = handlers;
	}

	internal bool IsRegistered(BlockData cube)
	{
		return _slotCubes.ContainsKey(cube);
	}

	internal void NotifyValidityChanged(BlockData cube)
	{
		_slotCubes[cube].onValidityChanged(cube);
	}

	internal void NotifyValidityChanged(FasterList<BlockData> cubes)
	{
		for (int i = 0; i < cubes.Count; i++)
		{
			NotifyValidityChanged(cubes[i]);
		}
	}

	internal void NotifyColourChanged(BlockData cube)
	{
		_slotCubes[cube].onColourChanged(cube);
	}

	internal void NotifyColourChanged(FasterList<BlockData> cubes)
	{
		for (int i = 0; i < cubes.Count; i++)
		{
			NotifyColourChanged(cubes[i]);
		}
	}
}
