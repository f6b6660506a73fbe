/*
 * Connects a PlayMaker tutorial graph to the mothership build-mode services.
 * RegisterPlayMakerRequests wires data requests that answer queries or trigger a bay save, and
 * RegisterNodeInputHandlers wires graph nodes that drive tool modes, cube selection and
 * highlighting, valid cube locations, the camera, loading screens and launches into test or build
 * mode. Services arrive by property injection, and OnDependenciesInjected subscribes to the ghost
 * cube source so GetGhostCubePlacement can report the ghost cube's grid position. The tutorial
 * screen is bound through BindTutorialScreen and cleared on framework destruction. IsBlocked,
 * CloseTutorialScreen, GetBackground and IsInteractive dereference it, so they need a bound
 * screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mothership;
using Mothership.HintManagement;
using PlayMaker;
using PlayMaker.Tutorial;
using Services.Gui;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

internal sealed class MothershipTutorialMediator : ScreenMediatorBase, IScreenState, IWaitForFrameworkDestruction, IInitialize, Svelto.ES.Legacy.IComponent
{
    /// <summary>
    /// Set only by BindTutorialScreen and nulled by OnFrameworkDestroyed; HasTutorialScreen reports
    /// whether it is currently set.
    /// </summary>
    MothershipTutorialScreen _mothershipTutorialScreen;
    /// <summary>
    /// Holds the save request while the bay is being saved, so only one pending save request is
    /// kept at a time.
    /// </summary>
    IPlayMakerDataRequest _playmakerDataRequest;
    BuildModeShortcutHintsObserveable _hintsObservable;
    /// <summary>
    /// Stays null until the ghost cube source calls back.
    /// </summary>
    GhostCube _ghostCube;

    public MothershipTutorialMediator(ScreenContext mothershipReferenceModule, BuildModeShortcutHintsObserveable hintsObservable) : base(
        mothershipReferenceModule) { _hintsObservable = hintsObservable; }

    [Inject]
    public ISaveGameService SaveGameService { private get; set; }

    [Inject]
    public ToolModeController ToolModeControllerProperty { private get; set; }

    [Inject]
    internal INavigationService WorldModeServiceProperty { private get; set; }

    [Inject]
    internal GhostCubeSource GhostCubeSourceProperty { private get; set; }

    [Inject]
    internal CubeLocationService CubeLocationServiceProperty { private get; set; }

    [Inject]
    internal CubeTypeSelector CubeTypeSelectorProperty { private get; set; }

    [Inject]
    internal CubeCategoryController CubeCategoryControllerProperty { private get; set; }

    [Inject]
    internal CubeTypeAvailability CubeTypeAvailabilityProperty { private get; set; }

    [Inject]
    internal ToolbarLocker ToolbarLockerProperty { private get; set; }

    [Inject]
    internal TutorialProgressTracker ProgressTrackerProperty { private get; set; }

    /// <summary>
    /// These IScreenState answers are fixed: the top bar is off screen, keyboard shortcuts are
    /// blocked, the HUD stays visible and the screen reports itself as loading.
    /// </summary>
    public GuiScreens GetCurrentScreen() { return GuiScreens.MothershipTutorialScreen; }

    public TopBarStyle GetTopBarStyle() { return TopBarStyle.OffScreen; }

    public ShortCutMode GetShortcutMode() { return ShortCutMode.NoKeyboardInputAllowed; }

    public bool IsOverlayVisible() { return false; }

    public bool IsMenuOpen() { return false; }

    public void SetInteractive(bool isActive) { }

    public bool IsHudVisible() { return true; }

    public bool HasTutorialScreen() { return _mothershipTutorialScreen != null; }

    public BattleEndState GetActiveCuq() { return default(BattleEndState); }

    public bool IsLoading() { return true; }

    public void OnDependenciesInjected()
    {
        // Called after injection, because GhostCubeSourceProperty is null before then.
        GhostCubeSourceProperty.AddGhostCubeListener(onGhostCubeInitialised);
    }

    void onGhostCubeInitialised(GhostCube ghostCube) { _ghostCube = ghostCube; }

    /// <summary>
    /// Before any ghost cube has been reported, both outputs are zeroed, so callers get the origin
    /// with rotation 0.
    /// </summary>
    public void GetGhostCubePlacement(ref Vector3 localPosition, ref int rotation)
    {
        if (_ghostCube != null)
        {
            localPosition.Set(_ghostCube.finalGridPos.x, _ghostCube.finalGridPos.y, _ghostCube.finalGridPos.z);
            rotation = _ghostCube.rotation;
        }
        else
        {
            localPosition.Set(0,0,0);
            rotation = 0;
        }
    }

    protected override void RegisterPlayMakerRequests(
        Action<Type, Action<IPlayMakerDataRequest>> playmakerEventsRegistrator)
    {
        // Each query handler assigns its results before calling Execute; the save handler instead
        // calls Execute only after saving finishes.
        playmakerEventsRegistrator(typeof(CheckHasFilledAllCubeLocationsRequest), checkHasFilledAllCubeLocations);
        playmakerEventsRegistrator(typeof(CheckActiveScreensRequest), isInventoryScreenActive);
        playmakerEventsRegistrator(typeof(CheckCurrentSelectedCategoryRequest), checkCurrentSelectedCategoryRequest);
        playmakerEventsRegistrator(typeof(GetCurrentCubeSelectedPlaymakerRequest),
            request =>
            {
                var cubeType = CubeTypeSelectorProperty.GetSelectedCubeType();
                // Cube type IDs travel through the graph as hex text: an ID of 255 becomes "ff"
                // and is padded to "000000ff", which onSelectSpecificTypeOfCubeNode parses back
                // with base 16.
                var cubeTypeAsHex = Convert.ToString(cubeType.ID, 16).PadLeft(8,'0');
                request.AssignResults(new GetCurrentCubeSelectedPlaymakerRequestResult(cubeTypeAsHex));
                request.Execute();
            });
        playmakerEventsRegistrator(typeof(SaveTutorialBayPlaymakerRequest), saveTutorialBayRequest);
        playmakerEventsRegistrator(typeof(CheckInBuildModeRequest), checkIfInBuildModePlaymakerRequest);
    }

    protected override void RegisterNodeInputHandlers(
        Action<Action<IInputParameterSource>, Type> playmakerActionFactory)
    {
        playmakerActionFactory(onLaunchIntoTestModeNode,
            typeof(LaunchIntoTestModeNodeInputParameters));
        playmakerActionFactory(onSwitchIntoBuildModeNode,
            typeof(SwitchIntoBuildModeNodeInputParameters));
        playmakerActionFactory(onChangeToolModeNode, typeof(ChangeToolModeNodeInputParameters));
        playmakerActionFactory(onSwitchingLockToolModeInputParameters,
            typeof(SwitchingLockToolModeInputParameters));
        playmakerActionFactory(onBlockAToolModeInputParameters, typeof(BlockAToolModeInputParameters));
        playmakerActionFactory(onAdjustCameraPositionNode, typeof(AdjustCameraPositionNodeInputParameters));
        playmakerActionFactory(executeToggleHotkeyAction, typeof(ToggleShortcutHintsVisibilityCommandParameters));
        playmakerActionFactory(onSetupValidCubeLocationListInputParameters,
            typeof(SetupValidCubeLocationsListInputParameters));
        playmakerActionFactory(onSelectSpecificTypeOfCubeNode, typeof(SelectSpecificTypeOfCubeNodeInputParameters));
        playmakerActionFactory(onToggleCubeCategoryAvailabilityNode,
            typeof(ToggleCubeCategoryAvailabilitiesNodeInputParameters));
        playmakerActionFactory(onToggleCubeHighlightingNode, typeof(ToggleCubeHighlightingNodeInputParameters));
        playmakerActionFactory(onToggleCategoryHighlightNode, typeof(ToggleCategoryHighlightNodeInputParameters));
        playmakerActionFactory(onRebuildTutorialRobotNode, typeof(RebuildTutorialRobotNodeInputParameters));
        playmakerActionFactory(onHideTutorialRobotNode, typeof(HideTutorialRobotNodeInputParameters));
        playmakerActionFactory(showFullscreenLoadingScreen, typeof(ShowFullscreenLoadingScreenNodeCommandParameters));
        playmakerActionFactory(hideFullscreenLoadingScreen, typeof(HideFullscreenLoadingScreenNodeCommandParameters));
    }

    /// <summary>
    /// The loading screen is shown first, and the request is stored so the coroutine can complete
    /// it after the save.
    /// </summary>
    void saveTutorialBayRequest(IPlayMakerDataRequest request)
    {
        BeginTutorialBayLoading();
        _playmakerDataRequest = request;
        TaskRunner.Instance.Run(runSavingOfTutorialBay);
    }

    IEnumerator runSavingOfTutorialBay()
    {
        // Execution resumes only after the robot bay save yields back, so the loading screen stays
        // up for the whole save.
        yield return SaveGameService.SaveRobotBay();

        EndTutorialBayLoading();
        _playmakerDataRequest.Execute();
    }

    void onHideTutorialRobotNode(IInputParameterSource argument)
    {
        // Deactivates the layout root host and makes the VisibilityCommand visible;
        // onRebuildTutorialRobotNode does the reverse.
        LayoutRootProvider.Instance().GetHostTransform().gameObject.SetActive(false);
        CommandBuilder.Build<VisibilityCommand>().SetVisible(true).Execute();
    }

    void hideFullscreenLoadingScreen(IInputParameterSource argument)
    {
        LoadingScreenController.SetFullScreen(false);
        // Uses the same lookup key as showFullscreenLoadingScreen so this Hide matches that Show.
        LoadingScreenController.Hide(StringLookup.iiz(115460397));
    }

    void showFullscreenLoadingScreen(IInputParameterSource argument)
    {
        LoadingScreenController.SetFullScreen(true);
        LoadingScreenController.Show(StringLookup.iiz(115460397), false);
    }

    void onRebuildTutorialRobotNode(IInputParameterSource argument)
    {
        LayoutRootProvider.Instance().GetHostTransform().gameObject.SetActive(true);
        CommandBuilder.Build<VisibilityCommand>().SetVisible(false).Execute();
        // The host is reactivated before the rebuild is requested.
        RobotRebuildService.RequestRebuild();
    }

    void onToggleCategoryHighlightNode(IInputParameterSource argument)
    {
        var category = argument.GetInputParameters<CubeCategory>();
        var isHighlighted = argument.GetInputParameters<bool>();
        // The second argument is fixed at true here, while onToggleCubeCategoryAvailabilityNode
        // fills that slot from its array and fixes the third at false.
        CubeCategoryControllerProperty.SetCategoryState(category, true, isHighlighted);
    }

    void onToggleCubeHighlightingNode(IInputParameterSource argument)
    {
        var cubeType = argument.GetInputParameters<CubeTypeID>();
        var isHighlighted = argument.GetInputParameters<bool>();
        CubeTypeAvailabilityProperty.SetCubeHighlighted(cubeType, isHighlighted);
    }

    void checkCurrentSelectedCategoryRequest(IPlayMakerDataRequest request)
    {
        var currentCategory = CubeCategoryControllerProperty.SelectedCategory;
        request.AssignResults(new CheckCurrentSelectedCategoryRequestReturn(currentCategory));
        request.Execute();
    }

    void isInventoryScreenActive(IPlayMakerDataRequest request)
    {
        // True only when the inventory screen is the active screen.
        var isInventoryScreenActive =
            GuiScreenManager.GetActiveScreen() == GuiScreens.InventoryScreen;

        request.AssignResults(new CheckActiveScreensRequestReturn(isInventoryScreenActive));
        request.Execute();
    }

    void checkHasFilledAllCubeLocations(IPlayMakerDataRequest request)
    {
        var value = CubeLocationServiceProperty.HasFilledAllCubeLocations();
        request.AssignResults(new CheckHasFilledAllCubeLocationsRequestReturn(value));
        request.Execute();
    }

    void checkIfInBuildModePlaymakerRequest(IPlayMakerDataRequest request)
    {
        var value = WorldModeServiceProperty.GetCurrentWorldMode() == WorldSwitchMode.BuildMode;
        request.AssignResults(new CheckInBuildModeRequestReturn(value));
        request.Execute();
    }

    void onToggleCubeCategoryAvailabilityNode(IInputParameterSource argument)
    {
        // Array index i is cast to CubeCategory, so the array follows the enum's order: [true,
        // false] sets category 0 on and category 1 off, and categories past the array's end are
        // left unchanged.
        var availableCategories = argument.GetInputParameters<bool[]>();
        for (var i = 0; i < availableCategories.Length; i++)
        {
            CubeCategoryControllerProperty.SetCategoryState((CubeCategory)i, availableCategories[i], false);
        }
    }

    void executeToggleHotkeyAction(IInputParameterSource args)
    {
        var shouldEnable = args.GetInputParameters<bool>();
        BuildModeHintEvent hintEvent;
        if (shouldEnable)
        {
            hintEvent = BuildModeHintEvent.ShowHints;
        }
        else
        {
            hintEvent = BuildModeHintEvent.HideHints;
        }
        // Show or hide is chosen from the single bool and dispatched by ref through the observable
        // passed to the constructor.
        _hintsObservable.Dispatch(ref hintEvent);
    }

    void onAdjustCameraPositionNode(IInputParameterSource p)
    {
        // The cast relies on this handler being registered only for
        // AdjustCameraPositionNodeInputParameters; both values are Vector3, so they are read by
        // index, position first, then the look-at point.
        var activeNode = p as AdjustCameraPositionNodeInputParameters;
        var position = activeNode.GetInputParameters<Vector3>(0);
        var lookAt = activeNode.GetInputParameters<Vector3>(1);
        WorldModeServiceProperty.PlaceCamera(position, lookAt);
    }

    void onSelectSpecificTypeOfCubeNode(IInputParameterSource argument)
    {
        var cubeType = argument.GetInputParameters<string>();
        // Expects the padded hex form, so "000000ff" yields 255; invalid hex text throws
        // FormatException.
        var cubeTypeUint = Convert.ToUInt32(cubeType, 16);
        var cubeTypeID = new CubeTypeID(cubeTypeUint);
        CubeTypeSelectorProperty.SetSelectedCubeType(cubeTypeID);
    }

    void onSetupValidCubeLocationListInputParameters(IInputParameterSource argument)
    {
        // Orientations are indexed by the loop over localPositions, so that list must be at least
        // as long as the positions list.
        var validCubeOrientations = argument.GetInputParameters<List<ValidCubeLocationOrientations>>();
        var localPositions = argument.GetInputParameters<List<Vector3>>();
        var validCubeLocationCubeType = argument.GetInputParameters<string>();
        var flushAllPreviousLocations = argument.GetInputParameters<bool>();

        // Without the flush, the new locations are added to any already registered.
        if (flushAllPreviousLocations)
        {
            CubeLocationServiceProperty.ClearLocations();
        }
        
        // Every location in this batch shares one cube type.
        var cubeTypeUint = Convert.ToUInt32(validCubeLocationCubeType, 16);

        var cubeTypeID = new CubeTypeID(cubeTypeUint);
        var angleInRadians = 0f;
        
        for (var i = 0; i < localPositions.Count; i++)
        {
            // Reset on every pass so an Any entry gets angle 0 rather than the previous entry's
            // angle.
            angleInRadians = 0;

            var canBeAnyOrientation = false;
            var localRotation = new Quaternion();
            
            switch (validCubeOrientations[i])
            {
                case ValidCubeLocationOrientations.Orientation_0:
                    angleInRadians = 0;
                    break;
                case ValidCubeLocationOrientations.Orientation_90:
                    angleInRadians = 90;
                    break;
                case ValidCubeLocationOrientations.Orientation_180:
                    angleInRadians = 180;
                    break;
                case ValidCubeLocationOrientations.Orientation_270:
                    angleInRadians = 270;
                    break;
                case ValidCubeLocationOrientations.Any:
                    canBeAnyOrientation = true;
                    break;
            }

            // Quaternion.AngleAxis takes degrees, so Orientation_90 gives a quarter turn about the
            // world up axis; Any gives the identity rotation and sets the any-orientation flag.
            localRotation = Quaternion.AngleAxis(angleInRadians,
                Vector3.up);
            
            CubeLocationServiceProperty.AddCubeLocation(localPositions[i], localRotation , cubeTypeID,
                canBeAnyOrientation);
        }
    }

    void onBlockAToolModeInputParameters(IInputParameterSource info)
    {
        var toolMode = info.GetInputParameters<ToolModeController.ToolModeSettings>();
        var isBlocked = info.GetInputParameters<bool>();

        // True blocks the given mode; false passes the same mode to log.
        if (isBlocked)
        {
            ToolModeControllerProperty.BlockToolMode(toolMode);
        }
        else
        {
            ToolModeControllerProperty.log(toolMode);
        }
    }

    void onSwitchingLockToolModeInputParameters(IInputParameterSource info)
    {
        var isLocked = info.GetInputParameters<bool>();

        if (isLocked)
        {
            // The lock is added and removed under the Tutorial kind, so it pairs with locks taken
            // for other kinds.
            ToolModeControllerProperty.AddSwitchingLock(ToolModeController.ToolModeKind.Tutorial);
        }
        else
        {
            ToolModeControllerProperty.RemoveSwitchingLock(ToolModeController.ToolModeKind.Tutorial);
        }
    }

    void onChangeToolModeNode(IInputParameterSource argument)
    {
        var type = argument.GetInputParameters<ToolModeController.ToolModeSettings>();
        ToolModeControllerProperty.ChangeToolMode(type);
    }

    void onLaunchIntoTestModeNode(IInputParameterSource argument)
    {
        // Hard mode is on when fewer than 24 hours have passed since creationTime; 23.5 hours gives true,
        // 24.0 gives false.
        const int LIMIT = 24;

        // The subtraction ignores DateTime.Kind, so creationTime must also be UTC for the 24-hour
        // window to hold.
        var switchedLevelsTime = DateTime.UtcNow;
        var hoursSinceTimeSwitched = (switchedLevelsTime - creationTime).TotalHours;

        var isHardmodeActive = false;
        if (hoursSinceTimeSwitched < LIMIT)
        {
            isHardmodeActive = true;
        }

        var launchIntoTestModeData =
            new TestModeLaunchRequest(StringLookup.iiz(115387846), false, GameModeType.TestMode, isHardmodeActive);

        // The hard-mode flag travels inside the launch request injected into TestModeLauncher.
        CommandBuilder.Build<TestModeLauncher>().Inject(launchIntoTestModeData).Execute();
    }

    void onSwitchIntoBuildModeNode(IInputParameterSource argument)
    {
        // The second launch argument is passed as null.
        var data = new BuildModeLaunchRequest(StringLookup.iiz(115387835), null);
        CommandBuilder.Build<BuildModeLauncher>().Inject(data).Execute();
    }

    public override void BeginTutorialBayLoading()
    {
        // Shares its lookup key with EndTutorialBayLoading so the Hide pairs with this Show.
        LoadingScreenController.Show(StringLookup.iiz(115460411), false);
    }

    public override void EndTutorialBayLoading()
    {
        LoadingScreenController.Hide(StringLookup.iiz(115460411));
    }

    void IWaitForFrameworkDestruction.OnFrameworkDestroyed() { _mothershipTutorialScreen = null; }

    public override bool IsBlocked()
    {
        // Throws if no screen is bound or the bound screen was not a MothershipTutorialScreen.
        return _mothershipTutorialScreen.IsActive();
    }

    public override void OpenTutorialScreen()
    {
        GuiScreenManager.NavigateToScreen(GuiScreens.MothershipTutorialScreen);
        // The tracker's centre of mass is cleared each time the tutorial screen opens.
        ProgressTrackerProperty.ClearCenterOfMass();
    }

    public override void BindTutorialScreen(TutorialScreenBase mothershipTutorialScreen)
    {
        // A screen of any other type binds as null, which makes HasTutorialScreen return false.
        _mothershipTutorialScreen = mothershipTutorialScreen as MothershipTutorialScreen;
    }

    public override void CloseTutorialScreen()
    {
        // The toolbar is locked before the screen is closed and hidden.
        ToolbarLockerProperty.SetLocked(true);
        GuiScreenManager.CloseScreen(GuiScreens.MothershipTutorialScreen);
        _mothershipTutorialScreen.HideScreen();
    }

    public BackgroundData GetBackground()
    {
        // Querying the background shows the bound screen as a side effect, and IsInteractive hides
        // it; both return fixed values.
        _mothershipTutorialScreen.Show();
        return default(BackgroundData);
    }

    public bool IsInteractive()
    {
        _mothershipTutorialScreen.HideScreen();
        return true;
    }
}
