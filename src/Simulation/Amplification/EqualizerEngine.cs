/*
 * A legacy engine that lists no accepted component types; its Add and Remove do nothing.
 */
using System;
using Svelto.ES.Legacy;

namespace Simulation.Amplification
{
	internal sealed class EqualizerEngine : IEngine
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
	}
}
