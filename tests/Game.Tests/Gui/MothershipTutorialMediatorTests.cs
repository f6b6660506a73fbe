/*
 * Plays the part of tutorial graphs against MothershipTutorialMediator. Its request handlers and
 * node handlers are caught in dictionaries keyed by parameter type and then called the way a graph
 * would call them. Along the way the test checks cube-location filling, the active screen, hint
 * events, the loading screen, the switch to test mode and the ghost cube placement.
 */
using System;
using System.Collections.Generic;
using Mothership;
using Mothership.HintManagement;
using PlayMaker;
using PlayMaker.Tutorial;
using Services.Gui;
using Svelto.Command;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class MothershipTutorialMediatorTests
{
    [Fact]
    public void TutorialGraphsSetCubeLocationsAskWhatIsFilledAndDriveHintsLoadingAndTestMode()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.BindSelf<GhostCubeSource>();
        container.BindSelf<CubeLocationService>();
        container.BindSelf<ILoadingIndicator>();
        container.BindSelf<LoadingScreenController>();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        // The same navigation instance is bound under both interfaces, so navigating through
        // IInputService is what the screen check sees.
        container.Bind<IInputService>().AsInstance((GuiScreenNavigationService)container.Build<NavigationService>());
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        BuildModeShortcutHintsObserveable hints = new BuildModeShortcutHintsObserveable();
        List<BuildModeHintEvent> heard = new List<BuildModeHintEvent>();
        hints.Notify += (ref BuildModeHintEvent hint) => heard.Add(hint);
        MothershipTutorialMediator mediator = container.Inject(new MothershipTutorialMediator(new ScreenContext(), hints));
        Dictionary<Type, Action<IPlayMakerDataRequest>> requests = new Dictionary<Type, Action<IPlayMakerDataRequest>>();
        Dictionary<Type, Action<IInputParameterSource>> nodes = new Dictionary<Type, Action<IInputParameterSource>>();
        // The mediator hands each handler to these lambdas, and the dictionaries keep the latest
        // handler for each type.
        mediator.RegisterRequests((type, handler) => requests[type] = handler);
        mediator.SetBinder((handler, type) => nodes[type] = handler);
        bool filled = false;
        void AskFilled() { requests[typeof(CheckHasFilledAllCubeLocationsRequest)](new CheckHasFilledAllCubeLocationsRequest(r => filled = r.hasFilledAll)); }
        Vector3 a = new Vector3(1f, 0f, 0f), b = new Vector3(2f, 0f, 0f);
        CubeLocationService locations = container.Build<CubeLocationService>();

        // Two required locations, a with orientation 90 and b with any orientation, paired by
        // index with the positions.
        nodes[typeof(SetupValidCubeLocationsListInputParameters)](new SetupValidCubeLocationsListInputParameters(new List<ValidCubeLocationOrientations> { ValidCubeLocationOrientations.Orientation_90, ValidCubeLocationOrientations.Any }, new List<Vector3> { a, b }, "0000001a", true));
        locations.OnCubePlaced(a, Quaternion.AngleAxis(180f, Vector3.up), new CubeTypeID(26));
        locations.OnCubePlaced(b, Quaternion.AngleAxis(270f, Vector3.up), new CubeTypeID(26));
        AskFilled();
        // b accepts any rotation, but a was placed at 180 instead of 90, so not everything is
        // filled yet.
        Assert.False(filled);
        // Placing again at a with a 90-degree rotation completes the set.
        locations.OnCubePlaced(a, Quaternion.AngleAxis(90f, Vector3.up), new CubeTypeID(26));
        AskFilled();
        Assert.True(filled);
        container.Build<IInputService>().NavigateToScreen(GuiScreens.InventoryScreen);
        bool inventory = false;
        requests[typeof(CheckActiveScreensRequest)](new CheckActiveScreensRequest(r => inventory = r.isInventoryScreenActive));
        Assert.True(inventory);
        nodes[typeof(ToggleShortcutHintsVisibilityCommandParameters)](new ToggleShortcutHintsVisibilityCommandParameters(false));
        nodes[typeof(ShowFullscreenLoadingScreenNodeCommandParameters)](new ShowFullscreenLoadingScreenNodeCommandParameters());
        // Hiding the shortcut hints produced exactly one HideHints event.
        Assert.Equal(new[] { BuildModeHintEvent.HideHints }, heard);
        Assert.True(container.Build<LoadingScreenController>().isFullScreen);
        nodes[typeof(LaunchIntoTestModeNodeInputParameters)](new LaunchIntoTestModeNodeInputParameters());
        Assert.Equal(GameModeType.TestMode, GameModeService.GetGameModeType());
        Vector3 placement = Vector3.one;
        int rotation = 3;
        mediator.GetGhostCubePlacement(ref placement, ref rotation);
        // With no ghost cube set, both ref values are overwritten with zero instead of being left
        // as passed.
        Assert.Equal((Vector3.zero, 0), (placement, rotation));
        GhostCube ghost = scene.Add<GhostCube>("ghost");
        ghost.finalGridPos = new Int3(4, 5, 6);
        ghost.rotation = 2;
        container.Build<GhostCubeSource>().SetGhostCube(ghost);
        mediator.GetGhostCubePlacement(ref placement, ref rotation);
        // The ghost cube's grid position comes back as a Vector3 along with its rotation.
        Assert.Equal((new Vector3(4f, 5f, 6f), 2), (placement, rotation));
    }
}
