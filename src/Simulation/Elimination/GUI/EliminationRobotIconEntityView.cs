using Svelto.ECS;

namespace Simulation.Elimination.GUI
{
	internal sealed class EliminationRobotIconEntityView : EntityView
	{
		public IAliveState aliveState;
		public IAnimationHolder animationHolder;
		public ISortOrder sortOrder;
	}
}
