/*
 * Robot icon holding an alive flag and sort index set by other code, plus its serialized
 * Animation, read-only.
 */
using UnityEngine;

namespace Simulation.Elimination.GUI
{
	internal class EliminationRobotIcon : MonoBehaviour, IAliveState, IAnimationHolder, ISortOrder
	{
		[SerializeField]
		private Animation _animationComponent;

		public bool alive { get; set; }

		public Animation animation
		{
			get
			{
				return _animationComponent;
			}
		}

		public int sortIndex { get; set; }
	}
}
