/*
 * Three independent events, each with its own add, remove and dispatch methods, pass a list of
 * blocks to their listeners.
 */
using System;
using Svelto.DataStructures;

/// <summary>
/// The cube events of the robot being built: cubes reset, validated and invalidated, each with
/// its own listeners.
/// </summary>
internal sealed class CubeEventSource
{
	/// <summary>
	/// The empty starting delegate lets dispatch run with no listeners and no null check; it stays
	/// in place after every real listener is removed.
	/// </summary>
	event Action<FasterList<BlockData>> _reset = delegate { };
	event Action<FasterList<BlockData>> _validated = delegate { };
	event Action<FasterList<BlockData>> _invalidated = delegate { };

	internal void AddResetListener(Action<FasterList<BlockData>> listener) { _reset += listener; }
	internal void RemoveResetListener(Action<FasterList<BlockData>> listener) { _reset -= listener; }
	internal void AddValidatedListener(Action<FasterList<BlockData>> listener) { _validated += listener; }
	internal void RemoveValidatedListener(Action<FasterList<BlockData>> listener) { _validated -= listener; }
	internal void AddInvalidatedListener(Action<FasterList<BlockData>> listener) { _invalidated += listener; }
	internal void RemoveInvalidatedListener(Action<FasterList<BlockData>> listener) { _invalidated -= listener; }

	/// <summary>
	/// Listeners run in the order they were added and all share one list, so an exception from one
	/// stops the rest.
	/// </summary>
	internal void DispatchReset(FasterList<BlockData> cubes) { _reset(cubes); }
	internal void DispatchValidated(FasterList<BlockData> cubes) { _validated(cubes); }
	internal void DispatchInvalidated(FasterList<BlockData> cubes) { _invalidated(cubes); }
}
