/*
 * Exposes the inspector-assigned highlight sprite and its animation read-only, for other code to
 * play the hit highlight.
 */
using UnityEngine;

namespace Simulation.GUI
{
	internal class HitHighlight : MonoBehaviour
	{
		[SerializeField]
		private UISprite _highlightSprite;

		[SerializeField]
		private Animation _highlightAnimation;

		public UISprite highlightSprite
		{
			get
			{
				return _highlightSprite;
			}
		}

		public Animation highlightAnimation
		{
			get
			{
				return _highlightAnimation;
			}
		}
	}
}
