/*
 * Capture widget whose progress reads and writes the bar sprite's fill amount directly, whose
 * label sets the state text and whose visibility is the GameObject's active flag. It also stores
 * state set by other code (last damaged time, own and enemy team, whether inside the base) and
 * exposes the inspector hint duration, default 2.
 */
using UnityEngine;

namespace Simulation.Elimination.GUI
{
	internal class EliminationHudCaptureWidget : MonoBehaviour, PhysicsState, InputState, IVisibleElement, IDamageState
	{
		[SerializeField]
		private UISprite _progressBar;

		[SerializeField]
		private UILabel _stateLabel;

		[SerializeField]
		private float _barInterpolateSpeed = 5f;

		[SerializeField]
		private float _damagedHintDuration = 2f;

		public float progress
		{
			get
			{
				return _progressBar.fillAmount;
			}
			// This setter does no clamping before writing the fill amount.
			set
			{
				_progressBar.fillAmount = value;
			}
		}

		public string label
		{
			set
			{
				_stateLabel.text = value;
			}
		}

		public bool shown
		{
			get
			{
				return base.gameObject.activeSelf;
			}
			set
			{
				base.gameObject.SetActive(value);
			}
		}

		public float lastDamagedTime { get; set; }

		public int myTeam { get; set; }

		public int enemyTeam { get; set; }

		public bool isInsideBase { get; set; }

		public float damagedHintDuration
		{
			get
			{
				return _damagedHintDuration;
			}
		}
	}
}
