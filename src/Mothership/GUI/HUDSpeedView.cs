using UnityEngine;

namespace Mothership.GUI
{
	/// <summary>
	/// The HUD's speed readout: the speed text, its bar and the unit label.
	/// </summary>
	internal sealed class HUDSpeedView : MonoBehaviour
	{
		[SerializeField] UILabel speedLabel;
		[SerializeField] UILabel unitLabel;
		[SerializeField] UIProgressBar speedBar;
		[SerializeField] string imperialUnit;
		[SerializeField] string metricUnit;

		internal void SetSpeed(string speed, float speedRatio, bool useImperialUnits)
		{
			speedLabel.text = speed;
			speedBar.value = speedRatio;
			unitLabel.text = useImperialUnits ? imperialUnit : metricUnit;
		}
	}
}
