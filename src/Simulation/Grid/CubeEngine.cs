/*
 * A legacy ticking engine that lists no accepted component types; its Add, Remove and Tick bodies
 * are empty, so it keeps no state.
 */
using System;
using Svelto.ES.Legacy;
using Svelto.Ticker.Legacy;

namespace Simulation.Grid
{
	internal sealed class CubeEngine : IEngine, ITickable
	{
		public Type[] AcceptedComponents()
		{
			return Type.EmptyTypes;
		}

		public void Add(IComponent obj)
		{
		}

		public void Remove(IComponent obj)
		{
		}

		public void Tick(float deltaSec)
		{
		}
	}
}
