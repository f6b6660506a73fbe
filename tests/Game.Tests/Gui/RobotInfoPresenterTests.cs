/*
 * Checks that the robot info view shows the child that matches the current screen and whether a
 * robot is known, and hides itself on other screens. The container binds one
 * GuiScreenNavigationService as both NavigationService and IInputService. The presenter's observer
 * is built on the container's EventObservable2. So navigating, answering the server and
 * dispatching all reach the presenter that was handed the view.
 */
using System.Collections.Generic;
using Mothership.GUI;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class RobotInfoPresenterTests
{
    [Fact]
    public void RobotInfoShowsTheModeOfTheGarageOrBuildScreenForTheLoadedOrAnnouncedRobotAndHidesElsewhere()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        // Casting the built NavigationService reuses that binding's instance, so both bindings
        // resolve to one navigation object.
        container.Bind<IInputService>().AsInstance((GuiScreenNavigationService)container.Build<NavigationService>());
        container.BindSelf<EventObservable2>();
        // The test's later dispatch through Build<EventObservable2>() relies on reaching the
        // observer built here.
        container.Bind<RobotInfoObserver>().AsInstance(new RobotInfoObserver(container.Build<EventObservable2>()));
        container.BindSelf<RobotInfoPresenter>();
        GameObject root = scene.Make("robot info");
        GameObject buildNoRobot = scene.Make("build", root), garageNoRobot = scene.Make("garage", root), garageRobot = scene.Make("garage robot", root), buildRobot = scene.Make("build robot", root);
        HUDRobotInfoView view = scene.Wired<HUDRobotInfoView>(root, "buildModeNoRobot", buildNoRobot, "garageNoRobot", garageNoRobot, "garageWithRobot", garageRobot, "buildModeWithRobot", buildRobot);
        container.Build<RobotInfoPresenter>().SetRobotInfoView(view);
        IInputService navigation = container.Build<IInputService>();

        navigation.NavigateToScreen(GuiScreens.Garage);
        // Three frames let the navigation settle and the view update before the check.
        GuiScene.Frames(3);
        Assert.Equal((true, false), (garageNoRobot.activeSelf, garageRobot.activeSelf));
        // A game mode answer with a room and result 0 makes a robot known, so build mode then
        // shows the with-robot child.
        scene.Answer(WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, GuiScene.Room() }, { (byte)WebServicesParameterCode.Result, 0 } });
        navigation.NavigateToScreen(GuiScreens.BuildMode);
        GuiScene.Frames(3);
        Assert.Equal((true, false), (buildRobot.activeSelf, buildNoRobot.activeSelf));
        RobotInfoEvent none = new RobotInfoEvent(null);
        // A null robot makes the view switch back at once, with no frames run.
        container.Build<EventObservable2>().Dispatch(ref none);
        Assert.Equal((false, true), (buildRobot.activeSelf, buildNoRobot.activeSelf));
        // The pause menu is neither garage nor build mode, so the whole view object is
        // deactivated.
        navigation.NavigateToScreen(GuiScreens.PauseMenu);
        GuiScene.Frames(3);
        Assert.False(view.gameObject.activeSelf);
    }
}
