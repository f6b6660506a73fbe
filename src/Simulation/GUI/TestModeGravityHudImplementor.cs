/*
 * View that writes the gravity value text into an inspector-assigned label.
 */
using UnityEngine;

namespace Simulation.GUI
{
	internal class TestModeGravityHudImplementor : MonoBehaviour, IGravityHudView
	{
		[SerializeField]
		private UILabel gravityValueLabel;

		public string gravityValueLabelText
		{
			set
			{
				gravityValueLabel.text = value;
			}
		}
	}
}
