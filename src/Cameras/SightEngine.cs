/*
 * A legacy engine that accepts no component types and ignores every Add and Remove call.
 */
using System;
using Svelto.ES.Legacy;

namespace Cameras
{
	internal sealed class SightEngine : IEngine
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
