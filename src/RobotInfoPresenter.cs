/*
 * Shows or hides the HUD robot info view according to the active screen and whether a robot is
 * present. A screen change runs a service request, and a response carrying a room counts as a
 * robot. A robot info event decides presence from whether it carries robot info. The listeners are
 * added after injection and removed on framework destruction. SetRobotInfoView must be called
 * before either path updates the view.
 */
using System.Collections;

using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Observer;
using Svelto.Tasks;

using Mothership.GUI;

internal sealed class RobotInfoPresenter : IInitialize, IWaitForFrameworkDestruction
{
	[Inject]	
	internal IServiceRequestFactory ServiceRequests
	{
		private get;
		set;
	}

	[Inject]	
	internal IInputService Navigator
	{
		private get;
		set;
	}

    [Inject]	
	internal RobotInfoObserver HudObserver
	{
		private get;
		set;
	}

    void IInitialize.OnDependenciesInjected()
	{
	    Navigator.AddScreenChangedListener(RefreshRobotInfo);
	    HudObserver.AddAction(OnRobotInfoEvent);
	}

    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        Navigator.RemoveScreenChangedListener(RefreshRobotInfo);
        HudObserver.RemoveAction(OnRobotInfoEvent);
    }

	private Mothership.GUI.HUDRobotInfoView robotInfoView;

	private HUDRobotInfoView.RobotInfoDisplayMode garageDisplayMode;

	/// <summary>
	/// Before the first update, build mode starts at the no-robot mode, while garageDisplayMode
	/// holds the enum's zero value.
	/// </summary>
	private HUDRobotInfoView.RobotInfoDisplayMode buildDisplayMode = HUDRobotInfoView.RobotInfoDisplayMode.hkd;

	internal void SetRobotInfoView(HUDRobotInfoView view)
	{
		robotInfoView = view;
	}

	private void RefreshRobotInfo()
	{
		TaskRunner.Instance.Run (LoadRobotInfo);
	}

	private void OnRobotInfoEvent(ref RobotInfoEvent robotInfoEvent)
	{	
		UpdateView (robotInfoEvent.robotInfo != null);
	}

	private IEnumerator LoadRobotInfo()
	{
		GameModeSelectionRequest loadRobotTask = ServiceRequests.Create<GameModeSelectionRequest>();
		TaskService<GameModeSelectionResponse> loadRobotResult = new TaskService<GameModeSelectionResponse> (loadRobotTask);
		yield return loadRobotResult;
		// A failed request counts as no robot; the result is read only when the request succeeded.
		UpdateView (loadRobotResult.succeeded && loadRobotResult.result.room != null);
	}

	private void UpdateView(bool hasRobot)
	{
		// Both modes are stored even when the active screen hides the view, so later updates keep
		// them current.
		if (hasRobot) {
			garageDisplayMode = HUDRobotInfoView.RobotInfoDisplayMode.hkg;
			buildDisplayMode = HUDRobotInfoView.RobotInfoDisplayMode.hkh;
		} else {
			garageDisplayMode = HUDRobotInfoView.RobotInfoDisplayMode.hke;
			buildDisplayMode = HUDRobotInfoView.RobotInfoDisplayMode.hkd;
		}
		switch (Navigator.GetActiveScreen()) {
		case GuiScreens.Garage:
			robotInfoView.Show (garageDisplayMode);
			break;
		case GuiScreens.BuildMode:
			robotInfoView.Show (buildDisplayMode);
			break;
		default:
			robotInfoView.Hide ();
			break;
		}
	}
}
