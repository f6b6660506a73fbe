/*
 * An engine of the legacy ticker that lists no accepted component types and does nothing on add,
 * remove or tick.
 */
using System;
using Svelto.ES.Legacy;
using Svelto.Ticker.Legacy;

namespace Abilities
{
	internal sealed class ShieldEngine : IEngine, ITickable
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
