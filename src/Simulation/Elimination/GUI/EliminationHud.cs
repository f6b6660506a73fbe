/*
 * Gathers the elimination HUD's scene references: robot icon templates, both teams' base widgets,
 * the attack warning and the capture widget.
 */
using UnityEngine;

namespace Simulation.Elimination.GUI
{
	internal class EliminationHud : MonoBehaviour, IVisibleElement
	{
		[SerializeField]
		private UIPanel rootPanel;

		public GameObject allyRobotIconTemplate;

		public GameObject enemyRobotIconTemplate;

		public EliminationTeamBaseProgressWidget allyBaseStats;

		public EliminationTeamBaseProgressWidget enemyBaseStats;

		public EliminationHudWarning enemyAttackWarning;

		public EliminationHudCaptureWidget captureWidget;

		/// <summary>
		/// Visibility toggles the root panel's enabled flag, not the GameObject, so the object
		/// stays active while hidden.
		/// </summary>
		public bool shown
		{
			get
			{
				return rootPanel.enabled;
			}
			set
			{
				rootPanel.enabled = value;
			}
		}
	}
}
