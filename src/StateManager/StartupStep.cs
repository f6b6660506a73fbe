using System.Collections;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Ticker.Legacy;

namespace StateManager
{
	/// <summary>
	/// The battle's start-up: once injected it queues the arena's build and the elimination HUD's
	/// build with the routines that run when the session starts.
	/// </summary>
	internal sealed class StartupStep : ITickable, IInitialize
	{
		[Inject] internal BattleArenaBuilder Arena { private get; set; }
		[Inject] internal EliminationHudBuilder Hud { private get; set; }
		[Inject] internal IEntityFactory EntityFactory { private get; set; }

		public void OnDependenciesInjected()
		{
			GameModeService.GetStartRoutines().Add(Arena.BuildArena());
			GameModeService.GetStartRoutines().Add(BuildHud());
		}

		IEnumerator BuildHud()
		{
			Hud.BuildHud(EntityFactory);
			yield break;
		}

		public void Tick(float deltaSec)
		{
		}
	}
}
