using Svelto.IoC;
using UnityEngine;

namespace Mothership.GUI
{
	/// <summary>
	/// The HUD's robot information panel, shown in one of its display modes: build mode without
	/// and with a robot, garage without and with a robot.
	/// </summary>
	internal sealed class HUDRobotInfoView : MonoBehaviour, IInitialize
	{
		internal enum RobotInfoDisplayMode
		{
			hkd,
			hke,
			hkg,
			hkh
		}

		[SerializeField] GameObject buildModeNoRobot;
		[SerializeField] GameObject garageNoRobot;
		[SerializeField] GameObject garageWithRobot;
		[SerializeField] GameObject buildModeWithRobot;

		[Inject]
		internal RobotInfoPresenter presenter { private get; set; }

		public void OnDependenciesInjected()
		{
			presenter.SetRobotInfoView(this);
		}

		internal void Show(RobotInfoDisplayMode displayMode)
		{
			gameObject.SetActive(true);
			buildModeNoRobot.SetActive(displayMode == RobotInfoDisplayMode.hkd);
			garageNoRobot.SetActive(displayMode == RobotInfoDisplayMode.hke);
			garageWithRobot.SetActive(displayMode == RobotInfoDisplayMode.hkg);
			buildModeWithRobot.SetActive(displayMode == RobotInfoDisplayMode.hkh);
		}

		internal void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
