/*
 * Renders each selected player's machine into its own render texture for the robot-choice UI. When
 * a UI view reports a player name, selectPlayer moves that player's preview machine far off the
 * map as a kinematic body and puts its renderers on a dedicated layer. It then creates a camera
 * for that name that culls only that layer and hands the camera's texture to the UI. Once the body
 * reports its new height, the machine's bounds are measured and a per-frame orbit coroutine spins
 * the camera around it, with hover changing the spin rate. State is kept per player name, and a
 * version counter per name ends an older orbit when the same player is selected again.
 */
using System.Collections;
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

sealed class MachinePreviewEngine : SingleEntityViewEngine<UI_ChooseRobot>, IQueryingEntityViewEngine
{
    public MachinePreviewEngine(FrameworkEventBus frameworkEventBus)
    {
        frameworkEventBus.RegisterToDefaultLightingStateChange(onLightStateChanged);

        // This is the starting camera configuration. setupMachineSize may replace its first value,
        // distanceFromTargetMinimum, with a larger machine's bounds diagonal, and that larger
        // value then stays for every later selection.
        _cameraConfiguration = new CameraPreviewUtility.CameraConfiguration(0f, 20f, 5f, 80f, 20f, 10f, 60f, 80f, 0.5f, 11f);
    }

    [Inject]
    public TargetRegistry ColliderQueries { private get; set; }

    [Inject]
    internal IPlayerDirectory MachineRegistry { private get; set; }

    [Inject]
    internal PreviewCameraController CameraService { private get; set; }

    IEntityViewsDB GetEntityViewsDB()
    {
        return _entityViewsDB;
    }

    /// <summary>
    /// Every query in this engine goes through this database, so it must be assigned before an
    /// entity is added or the lighting event fires.
    /// </summary>
    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewsDB = value; }
    }

    void IQueryingEntityViewEngine.Ready() { }

    /// <summary>
    /// Subscribes to the view's name and hover values; Remove unsubscribes the same two delegates,
    /// so the two methods must stay paired.
    /// </summary>
    protected override void Add(UI_ChooseRobot entityView)
    {
        entityView.descriptionMb.PlayerName.NotifyOnValueSet(onPlayerSelected);
        entityView.descriptionMb.IsHover.NotifyOnValueSet(onHover);
    }

    protected override void Remove(UI_ChooseRobot entityView)
    {
        entityView.descriptionMb.PlayerName.StopNotify(onPlayerSelected);
        entityView.descriptionMb.IsHover.StopNotify(onHover);
    }

    void onPlayerSelected(int entityID, string name)
    {
        // The shared counter scales the off-map x position in selectPlayer, so each selection
        // lands at a different place. For example, a counter of 3 when selectPlayer reads it puts
        // the machine at (3000, 1000, 1000).
        _selectedMachinePreviewID++;

        TaskRunner.Instance.Run(selectPlayer(entityID, name));
    }

    /// <summary>
    /// On a lighting change, resets every previewed machine to a rest pose: it clears the selected
    /// flags, returns weapon transforms to their stored rest rotations, disables terrain detection
    /// and input on every preview body, and turns off steering on all wheel controllers.
    /// </summary>
    void onLightStateChanged(bool isMainState)
    {
        FasterReadOnlyList<AnimationView> machines = GetEntityViewsDB().QueryEntityViews<AnimationView>();
        for (int i = 0; i < machines.Count; i++)
        {
            machines[i].machinePreviewComponent.selected = false;
            // Each weapon transform is optional; a machine lacking one skips only that reset, not
            // the others.
            if (machines[i].weaponSlotsController.weaponBurningSpin != null)
            {
                machines[i].weaponSlotsController.weaponBurningSpin.localRotation = machines[i].weaponRestRotations.initialHorizRot;
            }
            if (machines[i].weaponSlotsController.weaponPrimaryPitch != null)
            {
                machines[i].weaponSlotsController.weaponPrimaryPitch.localRotation = machines[i].weaponRestRotations.initialVertRot;
            }
            if (machines[i].weaponSlotsController.weaponSecondaryPitch != null)
            {
                machines[i].weaponSlotsController.weaponSecondaryPitch.localRotation = machines[i].weaponRestRotations.initialVertRot;
            }
        }

        List<BaseSlot> previewMachines = MachineRegistry.GetPreviewMachines();
        for (int i = 0; i < previewMachines.Count; i++)
        {
            Rigidbody rb = previewMachines[i].rb;

            // GetComponent returns null when the body lacks the component, so only components that
            // are present get disabled.
            InactiveTerrainDetector inactiveTerrainDetector = rb.GetComponent<InactiveTerrainDetector>();
            if (inactiveTerrainDetector != null)
            {
                inactiveTerrainDetector.enabled = false;
            }

            MachineInputWrapper machineInputWrapper = rb.GetComponent<MachineInputWrapper>();
            if (machineInputWrapper != null)
            {
                machineInputWrapper.enabled = false;
            }
        }

        FasterReadOnlyList<WheelControllerDescriptor> wheelControllers = GetEntityViewsDB().QueryEntityViews<WheelControllerDescriptor>();
        for (int i = 0; i < wheelControllers.Count; i++)
        {
            wheelControllers[i].wheelController.steerable = false;
            wheelControllers[i].wheelController.currentSteeringAngle = 0f;
        }
    }

    void onHover(int entityID, bool hover)
    {
        UI_ChooseRobot entity = GetEntityViewsDB().QueryEntityView<UI_ChooseRobot>(entityID);

        string playerName = entity.descriptionMb.PlayerName.value;
        // A player that has never been selected has no entry yet, since only selectPlayer adds it.
        Vector2 selectedMachinePreviewPosition;
        if (!_selectedMachinePreviewPositions.TryGetValue(playerName, out selectedMachinePreviewPosition))
            return;
        // The x value is the yaw rate factor read by cameraUtilityCoroutine: 1 while hovered, 3
        // otherwise. With a draggingRotationSpeed of 10, the camera orbits at 10 degrees per
        // second while hovered and 30 otherwise.
        selectedMachinePreviewPosition.x = hover ? 1f : 3f;
        _selectedMachinePreviewPositions[playerName] = selectedMachinePreviewPosition;
    }

    IEnumerator selectPlayer(int entityID, string playerName)
    {
        // TryGetValue leaves 0 for a name seen for the first time, so the first selection runs as
        // version 1. Bumping the version here makes an older orbit coroutine for the same name
        // stop at its next step.
        int cameraVersion;
        _cameraCoroutineVersions.TryGetValue(playerName, out cameraVersion);
        cameraVersion++;
        _cameraCoroutineVersions[playerName] = cameraVersion;

        BaseSlot mpd = MachineRegistry.GetPreviewMachine(playerName);
        // Runs separately and points the shared camera service at this machine's owner.
        Svelto.Tasks.TaskRunner.Instance.Run(previewOrientation(mpd));
        Vector3 moveOutOfTheWay = Vector3.one * 1000f;
        moveOutOfTheWay.x *= _selectedMachinePreviewID;
        moveMachine(mpd, moveOutOfTheWay);
        makeObjectsVisible(mpd);

        setupOrthoCamera(mpd, playerName);

        UI_ChooseRobot entity = GetEntityViewsDB().QueryEntityView<UI_ChooseRobot>(entityID);
        // setupOrthoCamera must run before this line, since it creates the camera stored under
        // this name whose texture the UI receives.
        entity.descriptionMb.RobotTexture.value = _cameraPreviewUtilityCamera[playerName].targetTexture;

        // The initial state is a yaw factor of 3 and a pitch rate y of 0. onHover only ever
        // changes x.
        Vector2 selectedPosition = Vector2.zero;
        selectedPosition.x = 3f;
        _selectedMachinePreviewPositions[playerName] = selectedPosition;
        // A fresh camera state replaces any earlier one for this name. Its centre, size and config
        // are filled in below before the orbit coroutine starts reading them each frame.
        _CameraStates[playerName] = new CameraPreviewUtility();

        // Waits one frame per step until the physics proxy's body reports a height of at least
        // 1000, the y that moveMachine set, so the centre below is taken at the new position.
        while (mpd.physicsProxy.body.position.y < 1000f)
        {
            yield return null;
        }

        Vector3 machinePositionWithoutY = mpd.physicsProxy.body.position;
        // The centre drops the height; for example, a body at (2000, 1000, 1000) gives a centre of
        // (2000, 0, 1000).
        machinePositionWithoutY.y = 0;

        _CameraStates[playerName].SetCentre(machinePositionWithoutY);

        setupMachineSize(mpd, playerName);

        // The orbit runs under this version; the next selection of the same player increments the
        // version and ends this orbit.
        TaskRunner.Instance.Run(cameraUtilityWhileCurrent(playerName, cameraVersion));
    }

    /// <summary>
    /// Disables the remote ticker if present and makes the body kinematic without gravity, so
    /// physics does not move it from where it is placed. It then activates the experience object
    /// and teleports the body to offPos with identity rotation.
    /// </summary>
    static void moveMachine(BaseSlot machinePreview, Vector3 offPos)
    {
        Rigidbody rigidbody = machinePreview.rb;

        //Disable remote machine update
        RemoteMachineTicker remoteMachineTicker = rigidbody.GetComponent<RemoteMachineTicker>();
        if (remoteMachineTicker != null)
            remoteMachineTicker.enabled = false;

        rigidbody.isKinematic = true;
        rigidbody.useGravity = false;

        machinePreview.experienceObject.SetActive(true);

        // Move the car off to the side 
        rigidbody.position = offPos;
        rigidbody.rotation = Quaternion.identity;
    }

    /// <summary>
    /// Puts every renderer's GameObject on the layer selected by CameraRenderLayerMask, the only
    /// layer the preview camera culls in.
    /// </summary>
    static void makeObjectsVisible(BaseSlot machinePreview)
    {
        Svelto.DataStructures.FasterList<Renderer> renderers = machinePreview.rendererList;
        for (int j = 0; j < renderers.Count; j++)
        {
            renderers[j].gameObject.layer = LegControllerMode.RenderLayer;
        }
    }

    /// <summary>
    /// Builds the union of the collider-group bounds of the owner's weapon slot: the first collider
    /// is copied in and the rest are Encapsulated. With no colliders, bounds stays zero-sized at
    /// the origin, its diagonal is 0, and the current config is applied unchanged.
    /// </summary>
    void setupMachineSize(BaseSlot machinePreview, string playerName)
    {
        Bounds bounds = new Bounds();
        bool currentlyRenderer = false;
        WeaponSlot weapon = ColliderQueries.GetWeapon(TargetType.Player, machinePreview.ownerMachineId);
        for (int j = 0; j < machinePreview.componentList.Count; j++)
        {
            FasterList<ColliderGroup> groups = weapon.GetColliderGroups();
            foreach(ColliderGroup group in groups)
            {
                Bounds colliderBounds = group.collider.bounds;
                if (currentlyRenderer == false)
                {
                    bounds.center = colliderBounds.center;
                    bounds.extents = colliderBounds.extents;
                    bounds.max = colliderBounds.max;
                    bounds.min = colliderBounds.min;
                    bounds.size = colliderBounds.size;
                    currentlyRenderer = true;
                }
                else
                    bounds.Encapsulate(colliderBounds);
            }
        }

        _CameraStates[playerName].SetMachineSize(bounds.min, bounds.max);
        // This is the diagonal of the union. For example, min (-1, 0, -2) and max (1, 2, 2) give
        // sqrt(4 + 4 + 16), which is about 4.9.
        float distanceBetweenBoundsMinMax = Vector3.Distance(bounds.min, bounds.max);

        // A diagonal above the current minimum distance becomes the new minimum and is pushed to
        // every player's camera state, so all previews share the largest minimum seen so far.
        // Otherwise only this player receives the current config.
        if (distanceBetweenBoundsMinMax > _cameraConfiguration.distanceFromTargetMinimum)
        {
            _cameraConfiguration = new CameraPreviewUtility.CameraConfiguration(
                distanceBetweenBoundsMinMax,
                _cameraConfiguration.distanceFromTargetMaximum,
                _cameraConfiguration.pitchMin,
                _cameraConfiguration.pitchMax,
                _cameraConfiguration.zoomSpeed,
                _cameraConfiguration.draggingRotationSpeed,
                _cameraConfiguration.FOVAtMaxZoomOut,
                _cameraConfiguration.FOVNormal,
                _cameraConfiguration.distanceToNearestWall,
                _cameraConfiguration.zoomLevelToBeginHuggingWall);

            foreach (var cameraState in _CameraStates)
            {
                cameraState.Value.SetConfig(_cameraConfiguration);
            }
        }
        else
        {
            _CameraStates[playerName].SetConfig(_cameraConfiguration);
        }
    }

    /// <summary>
    /// Any earlier camera for this name is torn down first, so a reselection does not leave its
    /// camera or texture behind. The new camera clears to transparent, renders at depth -10 into a
    /// 512x512 ARGB32 texture with a 16-bit depth buffer, and culls only the preview layer.
    /// </summary>
    void setupOrthoCamera(BaseSlot machinePreview, string playerName)
    {
        Camera previousCamera;
        if (_cameraPreviewUtilityCamera.TryGetValue(playerName, out previousCamera))
        {
            RenderTexture previousTexture = previousCamera.targetTexture;
            // The texture is detached from the camera before it is released and destroyed.
            previousCamera.targetTexture = null;
            previousTexture.Release();
            Object.Destroy(previousTexture);
            Object.Destroy(previousCamera.gameObject);
        }
        _cameraPreviewUtilityCamera[playerName] = new GameObject().AddComponent<Camera>();
        _cameraPreviewUtilityCamera[playerName].clearFlags = CameraClearFlags.SolidColor;
        _cameraPreviewUtilityCamera[playerName].backgroundColor = Color.clear;
        _cameraPreviewUtilityCamera[playerName].depth = -10f;
        _cameraPreviewUtilityCamera[playerName].targetTexture = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32);
        _cameraPreviewUtilityCamera[playerName].targetTexture.Create();
        _cameraPreviewUtilityCamera[playerName].cullingMask = CameraRenderLayerMask;
    }
    
    IEnumerator previewOrientation(BaseSlot machinePreview)
    {
        CameraService.SetCameraTarget(TargetType.Player, machinePreview.ownerMachineId);

        yield return null;
    }

    /// <summary>
    /// This loop is endless; only cameraUtilityWhileCurrent ends it, by no longer calling MoveNext.
    /// </summary>
    IEnumerator cameraUtilityCoroutine(string playerName)
    {
        while (true)
        {
            float currentPitch = _CameraStates[playerName].GetCurrentPitch();

            // A negative y moves pitch toward pitchMax, otherwise toward pitchMin, by at most |y|
            // × deltaTime × draggingRotationSpeed degrees this frame. With y at 0, as selectPlayer
            // stores it, pitch stays put.
            if (_selectedMachinePreviewPositions[playerName].y < 0)
            {
                currentPitch = Mathf.MoveTowards(currentPitch, _CameraStates[playerName].GetConfig().Value.pitchMax, Mathf.Abs(_selectedMachinePreviewPositions[playerName].y) * Time.deltaTime * _CameraStates[playerName].GetConfig().Value.draggingRotationSpeed);
            }
            else
            {
                currentPitch = Mathf.MoveTowards(currentPitch, _CameraStates[playerName].GetConfig().Value.pitchMin, Mathf.Abs(_selectedMachinePreviewPositions[playerName].y) * Time.deltaTime * _CameraStates[playerName].GetConfig().Value.draggingRotationSpeed);
            }

            _CameraStates[playerName].SetCurrentPitch(currentPitch);

            float yaw = _CameraStates[playerName].GetCurrentYaw();
            yaw += _selectedMachinePreviewPositions[playerName].x * Time.deltaTime * _CameraStates[playerName].GetConfig().Value.draggingRotationSpeed;
            // Wraps yaw into [0, 360]: 365 becomes 5 and -10 becomes 350, while exactly 360 is
            // kept.
            while (360f < yaw)
            {
                yaw -= 360;
            }
            while (yaw < 0)
            {
                yaw += 360;
            }

            _CameraStates[playerName].SetCurrentYaw(yaw);

            updateCameraState(playerName);

            yield return null;
        }
    }

    IEnumerator cameraUtilityWhileCurrent(string playerName, int version)
    {
        IEnumerator camera = cameraUtilityCoroutine(playerName);
        // The version is checked before MoveNext, so once selectPlayer stores a newer version, the
        // inner loop is abandoned without running another step.
        while (_cameraCoroutineVersions[playerName] == version && camera.MoveNext())
        {
            yield return camera.Current;
        }
    }

    /// <summary>
    /// Asks the camera state for the camera's position, places the camera there, aims it at the
    /// computed target, and then updates the field of view.
    /// </summary>
    void updateCameraState(string playerName)
    {
        Vector3 resultPos;
        _CameraStates[playerName].RecalculateCameraPosition(_cameraPreviewUtilityCamera[playerName], out resultPos);
        _cameraPreviewUtilityCamera[playerName].transform.position = resultPos;
        _cameraPreviewUtilityCamera[playerName].transform.LookAt(_CameraStates[playerName].CalculateCameraTarget());
        
        _CameraStates[playerName].UpdateCameraFOV(_cameraPreviewUtilityCamera[playerName], false);
    }

    IEntityViewsDB _entityViewsDB;

    int _selectedMachinePreviewID;
    CameraPreviewUtility.CameraConfiguration _cameraConfiguration;

    /// <summary>
    /// This mask has only the preview render layer's bit set; for example, layer 8 would give 256.
    /// </summary>
    readonly int CameraRenderLayerMask = 1 << LegControllerMode.RenderLayer;
    /// <summary>
    /// These dictionaries are keyed by player name. Entries are added or overwritten on each
    /// selection, and none are removed in this engine.
    /// </summary>
    readonly Dictionary<string, CameraPreviewUtility> _CameraStates = new Dictionary<string, CameraPreviewUtility>();
    readonly Dictionary<string, Camera> _cameraPreviewUtilityCamera = new Dictionary<string, Camera>();

    readonly Dictionary<string, Vector2> _selectedMachinePreviewPositions = new Dictionary<string, Vector2>();
    readonly Dictionary<string, int> _cameraCoroutineVersions = new Dictionary<string, int>();
}
