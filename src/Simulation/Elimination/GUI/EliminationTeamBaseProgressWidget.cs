/*
 * Team base widget exposing its progress bar, label, animation and segment particle effect to
 * other code.
 */
using UnityEngine;

namespace Simulation.Elimination.GUI
{
	internal class EliminationTeamBaseProgressWidget : MonoBehaviour, PhysicsState, InputState, IAnimationHolder, IParticleHost
	{
		[SerializeField]
		private UISprite _progressBar;

		[SerializeField]
		private UILabel _progressLabel;

		[SerializeField]
		private Animation _animationComponent;

		[SerializeField]
		private ParticleSystem _segmentParticleEffect;

		/// <summary>
		/// Progress is stored inverted in the bar: setting 0.25 writes fill amount 0.75, and
		/// reading 0.75 gives back 0.25.
		/// </summary>
		public float progress
		{
			get
			{
				return 1f - _progressBar.fillAmount;
			}
			set
			{
				_progressBar.fillAmount = 1f - value;
			}
		}

		public string label
		{
			set
			{
				_progressLabel.text = value;
			}
		}

		public Animation animation
		{
			get
			{
				return _animationComponent;
			}
		}

		public ParticleSystem particleSystem
		{
			get
			{
				return _segmentParticleEffect;
			}
		}
	}
}
