/*
 * An engine that keeps an active flag and an engine context from construction; its
 * framework-destruction callback does nothing.
 */
using Svelto.Context;
using Svelto.ECS;

namespace CrimeraMod
{
	internal sealed class ArenaEngine : IEngine, IWaitForFrameworkDestruction
	{
		readonly bool _isActive;
		readonly EngineContext _engineContext;

		public ArenaEngine(bool isActive, EngineContext engineContext)
		{
			_isActive = isActive;
			_engineContext = engineContext;
		}

		public void OnFrameworkDestroyed()
		{
		}
	}
}
