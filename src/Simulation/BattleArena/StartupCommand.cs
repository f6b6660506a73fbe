using Svelto.Command;

namespace Simulation.BattleArena
{
	/// <summary>
	/// Runs while the arena is built, alongside the structure spawns.
	/// </summary>
	internal sealed class StartupCommand : ICommand
	{
		public void Execute()
		{
		}
	}
}
