/*
 * Builds and starts the startup loading pipeline as a tree of Svelto task collections. A config
 * request runs first. Then several preloads run in parallel, including two staged rounds of
 * service requests. The main scene loads last. The loading screen's bar moves through 0, 0.33,
 * 0.66 and 1, and its text changes as stages finish. Alongside sit small request, data and
 * entity-view types, and a static error-dialogue service that shows one dialogue at a time and
 * queues the rest.
 */
using ExitGames.Client.Photon;
using UnityEngine;

internal sealed class LoadingSequenceFactory {
    /// <summary>
    /// Activates the screen and builds a tree whose root is a parallel collection with one child, a
    /// serial sequence of config, preloads and scene load. The routine is started before it is
    /// returned, so the caller gets a handle to work already running rather than a routine it must
    /// start.
    /// </summary>
    public static Svelto.Tasks.ITaskRoutine CreateLoadingSequence(GenericLoadingScreen loadingScreen) {
        loadingScreen.gameObject.SetActive(true);
        Utility.Console.Log(StringLookup.iiz(115364530));
        try {
            // HandleServiceError throws, so any request that reports failure through this callback
            // raises an exception inside the running task instead of letting the sequence carry
            // on.
            System.Action<Svelto.ServiceLayer.ServiceBehaviour> onError = HandleServiceError;
            var progress = loadingScreen.slider;
            // The slider is optional; SetProgress also skips a null slider, so screens without a
            // bar still load.
            if (progress != null) {
                progress.gameObject.SetActive(true);
            }
            Svelto.Tasks.ParallelTaskCollection root = new Svelto.Tasks.ParallelTaskCollection();
            Svelto.Tasks.ParallelTaskCollection preloads = new Svelto.Tasks.ParallelTaskCollection();
            Svelto.Tasks.SerialTaskCollection sequence = new Svelto.Tasks.SerialTaskCollection();
            Svelto.Tasks.SerialTaskCollection serviceRequests = CreateServiceRequests(onError, loadingScreen);
            SetProgress(loadingScreen, 0f);
            // Progress reaches 1 when both service stages finish, not when the scene has loaded,
            // and the asset-bundle preloads may still be running at that point.
            serviceRequests.onComplete += delegate { SetProgress(loadingScreen, 1f); };
            preloads.Add(SendLoadingStartedEvent());
            preloads.Add(CubeListAssetBundleLoader.Preload());
            preloads.Add(Game.CosmeticActions.EmotigramsAssetBundleLoader.Preload());
            preloads.Add(EventSystem.DataStructures.EventSystemAssetBundleLoader.Preload());
            preloads.Add(serviceRequests);
            // The serial order means no preload or service request starts until config has
            // completed, and the scene load waits for every preload, including both service
            // stages.
            sequence.Add(RequestConfig());
            sequence.Add(preloads);
            sequence.Add(LoadMainScene(loadingScreen));
            root.Add(sequence);
            var routine = Svelto.Tasks.TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumerator(root);
            routine.Start();
            return routine;
        } catch (System.Exception exception) {
            throw new System.Exception(StringLookup.iiz(115364571), exception);
        }
    }
    /// <summary>
    /// Returns a serial pair of parallel stages, so the second stage starts only after every
    /// request in the first has completed. Most requests come from serviceFactory, the friends and
    /// clan-finalize requests from answerServices, and the loading analytics events from
    /// analyticsSender. Each stage's onComplete steps the progress bar, fires an analytics event
    /// and changes the status text.
    /// </summary>
    private static Svelto.Tasks.SerialTaskCollection CreateServiceRequests(System.Action<Svelto.ServiceLayer.ServiceBehaviour> onError, GenericLoadingScreen loadingScreen) {
        Svelto.ServiceLayer.IServiceRequestFactory serviceFactory;
        Svelto.Tasks.ParallelTaskCollection firstStage, secondStage;
        serviceFactory = new ServiceRequestFactoryImpl();
        Svelto.Tasks.SerialTaskCollection serviceRequests;
        AnswerServices answerServices = new AnswerServicesImpl();
        IAnalyticsSender analyticsSender = new AnalyticsRequestFactory();
        serviceRequests = new Svelto.Tasks.SerialTaskCollection();
        // The status text is only set when a screen is supplied.
        if (loadingScreen != null) {
            loadingScreen.text = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115364592));
        }
        firstStage = new Svelto.Tasks.ParallelTaskCollection();
        firstStage.Add(RunServiceRequest<ICubeTypesRequest, Svelto.DataStructures.ReadOnlyDictionary<CubeTypeID, CubeType>>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<cnz, Svelto.DataStructures.ReadOnlyDictionary<uint, StartupEntryParameters>>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<fy, haz>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<IColorPaletteRequest, ColorPalette>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<sd, crs>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<foa, hfm>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<IWeaponStatsRequest, System.Collections.Generic.IDictionary<int, WeaponStatsData>>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<IAbiServiceRequest, MovementStatsAnswer>(serviceFactory, onError));
        // answerServices is passed where an IServiceRequestFactory is expected, so the friends
        // request goes through the same create, wait and report path as the others.
        firstStage.Add(RunServiceRequest<GetFriendsRequest, FriendList>(answerServices, onError));
        firstStage.Add(RunServiceRequest<IMrRequest, RoomTimingData>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<LoadoutRequest, AltimeterSource>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<ArenaConfigTask, ArenaConfig>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<CapacityRequest, CapacitySettings>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<ICosmeticLimitsRequest, CosmeticRenderLimits>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<TauntsDataRequest, TauntsDeserialisedData>(serviceFactory, onError));
        firstStage.Add(RunServiceRequest<AllCustomisationsRequest, AllCustomisationsResponse>(serviceFactory, onError));
        StartupCountRequest countRequest;
        // These two tasks are added directly rather than through RunServiceRequest, so a failure
        // in them is not passed to onError.
        TaskService<ItemSetResult> itemSetTask = new TaskService<ItemSetResult>(serviceFactory.Create<ItemSetRequest>());
        firstStage.Add((Svelto.Tasks.ITask)itemSetTask);
        firstStage.Add((Svelto.Tasks.ITask)Svelto.ServiceLayer.IAnswerOnCompleteExt.AsTask<ClanUpdateResult>(((Svelto.ServiceLayer.IServiceRequestFactory)answerServices).Create<ClanFinalizeRequest>()));
        serviceRequests.Add(firstStage);
        // Fires once all first-stage tasks are done. The analytics event is executed without being
        // awaited, so it does not hold up the second stage.
        firstStage.onComplete += delegate {
            SetProgress(loadingScreen, 0.33f);
            ILoadingEventRequest loadingEvent = ((Svelto.ServiceLayer.IServiceRequestFactory)analyticsSender).Create<ILoadingEventRequest, string>(StringLookup.iiz(115364665));
            loadingEvent.Execute();
            if (loadingScreen != null) {
                loadingScreen.text = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115364701));
            }
        };
        secondStage = new Svelto.Tasks.ParallelTaskCollection();
        secondStage.Add(RunServiceRequest<ffk, System.Collections.Generic.Dictionary<uint, uint>>(serviceFactory, onError));
        secondStage.Add(RunServiceRequest<LevelMapRequest, System.Collections.Generic.IDictionary<uint, uint>>(serviceFactory, onError));
        secondStage.Add(RunServiceRequest<bwn, SessionInfo2>(serviceFactory, onError));
        secondStage.Add(RunServiceRequest<gtl, GtlResponse>(serviceFactory, onError));
        countRequest = serviceFactory.Create<StartupCountRequest>();
        // Unlike the item-set task, the count request gets an answer that carries onError, so its
        // failure reaches HandleServiceError.
        countRequest.SetAnswer(new Svelto.ServiceLayer.ServiceAnswer<int>(null, onError));
        TaskService<int> countTask = new TaskService<int>(countRequest);
        secondStage.Add((Svelto.Tasks.ITask)countTask);
        serviceRequests.Add(secondStage);
        secondStage.onComplete += delegate {
            SetProgress(loadingScreen, 0.66f);
            ILoadingEventRequest loadingEvent = ((Svelto.ServiceLayer.IServiceRequestFactory)analyticsSender).Create<ILoadingEventRequest, string>(StringLookup.iiz(115364704));
            loadingEvent.Execute();
            if (loadingScreen != null) {
                loadingScreen.text = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115364484));
            }
        };
        return serviceRequests;
    }
    /// <summary>
    /// Creates a request of the given type, wraps it as a task and yields until it completes. If it
    /// did not succeed, its ServiceBehaviour is handed to onError. The answer data is not read
    /// here. The constraint requires the type to be both a service request and an answerer of
    /// TReturnData, which AsTask needs.
    /// </summary>
    private static System.Collections.IEnumerator RunServiceRequest<TServiceRequest, TReturnData>(Svelto.ServiceLayer.IServiceRequestFactory serviceFactory, System.Action<Svelto.ServiceLayer.ServiceBehaviour> onError) where TServiceRequest : class, Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<TReturnData> {
        TServiceRequest request = serviceFactory.Create<TServiceRequest>();
        TaskService<TReturnData> task = Svelto.ServiceLayer.IAnswerOnCompleteExt.AsTask<TReturnData>(request);
        yield return task;
        if (!task.succeeded && onError != null) {
            onError(task.behaviour);
        }
    }
    /// <summary>
    /// Uses its own factory and waits for the config answer. Its result is discarded, and a failure
    /// is not reported to the error callback.
    /// </summary>
    private static System.Collections.IEnumerator RequestConfig() {
        Svelto.ServiceLayer.IServiceRequestFactory serviceFactory = new ServiceRequestFactoryImpl();
        ConfigRequest request = serviceFactory.Create<ConfigRequest>();
        TaskService<ConfigResult> task = Svelto.ServiceLayer.IAnswerOnCompleteExt.AsTask<ConfigResult>(request);
        yield return task;
    }
    /// <summary>
    /// Yielding the task makes this preload finish only when the loading-started event request
    /// completes, in parallel with the bundle preloads.
    /// </summary>
    private static System.Collections.IEnumerator SendLoadingStartedEvent() {
        IAnalyticsSender serviceFactory = new AnalyticsRequestFactory();
        yield return Svelto.ServiceLayer.IAnswerOnCompleteExt.AsTask(((Svelto.ServiceLayer.IServiceRequestFactory)serviceFactory).Create<ILoadingEventRequest, string>(StringLookup.iiz(115364499)));
    }
    /// <summary>
    /// Writes the value and then calls ForceUpdate so the bar is refreshed at once. Nothing happens
    /// when the screen has no slider.
    /// </summary>
    private static void SetProgress(GenericLoadingScreen loadingScreen, float value) {
        UIProgressBar progressBar = loadingScreen.slider;
        if (progressBar != null) {
            progressBar.value = value;
            progressBar.ForceUpdate();
        }
    }
    /// <summary>
    /// Sets the status text, then yields the AsyncOperation, so this step and the whole sequence
    /// end only when the scene load completes.
    /// </summary>
    private static System.Collections.IEnumerator LoadMainScene(GenericLoadingScreen loadingScreen) {
        loadingScreen.text = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115364615));
        UnityEngine.AsyncOperation operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(StringLookup.iiz(115364653));
        yield return operation;
    }
    /// <summary>
    /// Logs and then throws with the request's error body as the message, which stops the task that
    /// reported the failure.
    /// </summary>
    private static void HandleServiceError(Svelto.ServiceLayer.ServiceBehaviour behaviour) {
        Utility.Console.LogError(StringLookup.iiz(115364377));
        throw new System.Exception(behaviour.errorBody);
    }
}

/// <summary>
/// Reads two entries from a Photon Hashtable with Convert. A missing key yields null, which Convert
/// turns into 0. A value that cannot be converted, or a negative number for the unsigned version,
/// throws.
/// </summary>
internal sealed class RoomTimingData {
    public readonly float timeout;
    public readonly uint version;
    public RoomTimingData(ExitGames.Client.Photon.Hashtable properties) {
        timeout = System.Convert.ToSingle(properties[StringLookup.iiz(115446611)]);
        version = System.Convert.ToUInt32(properties[StringLookup.iiz(115446645)]);
    }
}

/// <summary>
/// Inject must be called before Execute, because Execute reads six fields from the injected data
/// and a missing value throws. After logging the level result it signals success only when an
/// answer with a succeed callback was set. SetAnswer returns the same instance so calls can be
/// chained.
/// </summary>
internal sealed class ExecuteRequestCommand : ILogLevelResultRequest, Svelto.ServiceLayer.IServiceRequest<LevelResultAnalyticsData>, Svelto.ServiceLayer.IAnswerOnComplete, Svelto.ServiceLayer.IServiceRequest {
    private Svelto.ServiceLayer.IServiceAnswer answer;
    private LevelResultAnalyticsData data;
    public void Inject(LevelResultAnalyticsData value) {
        data = value;
    }
    public void Execute() {
        AnalyticsEvents.LogLevelResult(new AnalyticsContext(), data.GetLevel(), data.GetResult(), data.GetScore(), data.GetTimeInSeconds(), data.GetKills(), data.GetDeaths());
        if (answer != null && answer.succeed != null) {
            answer.succeed();
        }
    }
    public Svelto.ServiceLayer.IServiceRequest SetAnswer(Svelto.ServiceLayer.IServiceAnswer value) {
        answer = value;
        return this;
    }
}

internal sealed class VisualTeamComponent : IVisualTeamComponent {
    public TeamColor visualTeam { get; set; }
}

internal sealed class PlayerEntityView2 : Svelto.ECS.EntityView {
    public ftu position;
    public IBadgeDisplay rotation;
    public dfd movement;
    public brj animation;
}

/// <summary>
/// The label is set only through the constructor, since the setter is private, so it cannot change
/// afterwards.
/// </summary>
internal sealed class LabelHolder {
    private string label;
    public LabelHolder(string value) {
        SetLabel(value);
    }
    public string GetLabel() {
        return label;
    }
    private void SetLabel(string value) {
        label = value;
    }
    /// <summary>
    /// Four filter values; Both and None are separate members, not flag combinations.
    /// </summary>
    public enum FeedFilter : int {
        Featured = 0,
        Daily = 1,
        Both = 2,
        None = 3
    }
}

/// <summary>
/// Holds its state in static fields shared by all callers. The dialogue is kept through a weak
/// reference, so this service does not keep it alive. Open requests that cannot be shown yet wait
/// as closures in pendingDialogues. errorData is passed to every error log.
/// </summary>
internal static class ErrorDialogueService {
    private static Svelto.DataStructures.WeakReference<GenericErrorDialogue> errorDialogue;
    private static readonly System.Collections.Generic.Dictionary<string, string> errorData = new System.Collections.Generic.Dictionary<string, string>();
    private static System.Collections.Generic.Queue<System.Action> pendingDialogues = new System.Collections.Generic.Queue<System.Action>();
    public static void BindErrorDialogue(Svelto.Factories.IGameObjectFactory factory) {
        BindErrorDialogue(factory.Build(StringLookup.iiz(115376744)));
    }
    /// <summary>
    /// A second bind retargets the existing weak reference. Requests queued before binding are not
    /// flushed here; they wait until a dialogue is closed. If the object has no
    /// GenericErrorDialogue component the target becomes null.
    /// </summary>
    public static void BindErrorDialogue(UnityEngine.GameObject dialogueObject) {
        GenericErrorDialogue dialogue = dialogueObject.GetComponent<GenericErrorDialogue>();
        if (errorDialogue == null) {
            errorDialogue = new Svelto.DataStructures.WeakReference<GenericErrorDialogue>(dialogue);
        } else {
            errorDialogue.Target = dialogue;
        }
    }
    /// <summary>
    /// The main button runs onMain first and then the behaviour's own main action. The alternative
    /// button gets behaviour.Alternative unchanged. exceptionThrown is dereferenced for its stack
    /// trace.
    /// </summary>
    public static void ShowError(Svelto.ServiceLayer.ServiceBehaviour behaviour, System.Action onMain) {
        ShowDialogue(new ErrorDialogData(behaviour.errorTitle, behaviour.errorBody, behaviour.mainText, behaviour.alternativeText, delegate {
            if (onMain != null) onMain();
            if (behaviour.MainBehaviour != null) behaviour.MainBehaviour();
        }, behaviour.Alternative), behaviour.exceptionThrown.StackTrace);
    }
    public static void ShowError(Svelto.ServiceLayer.ServiceBehaviour behaviour) {
        ShowDialogue(new ErrorDialogData(behaviour.errorTitle, behaviour.errorBody, behaviour.mainText, behaviour.alternativeText, delegate {
            if (behaviour.MainBehaviour != null) behaviour.MainBehaviour();
        }, behaviour.Alternative), behaviour.exceptionThrown.StackTrace);
    }
    /// <summary>
    /// The error is logged before any attempt to show it, so it is recorded even when the dialogue
    /// ends up queued.
    /// </summary>
    public static void ShowDialogue(ErrorDialogData data, string stackTrace) {
        DialogService.LogError(data.GetBody(), (string)null, stackTrace, errorData);
        OpenDialogue(data);
    }
    /// <summary>
    /// When no dialogue is bound or one is already open, the call is queued as a closure that
    /// repeats this same check later. Otherwise every loading screen is hidden and the caller's
    /// actions are wrapped. Each button first closes the dialogue, then runs the next queued open,
    /// and only then the caller's action. The dialogue is opened only if the weak target is still
    /// valid.
    /// </summary>
    private static void OpenDialogue(ErrorDialogData data) {
        if (errorDialogue == null || IsDialogueOpen()) {
            pendingDialogues.Enqueue(delegate { OpenDialogue(data); });
            return;
        }
        HideLoadingScreens();
        System.Action mainAction = data.GetMainAction();
        System.Action onMainClosed = delegate {
            if (errorDialogue.IsValid) {
                errorDialogue.Target.Close();
            }
            if (pendingDialogues.Count > 0) {
                pendingDialogues.Dequeue()();
            }
            if (mainAction != null) mainAction();
        };
        System.Action alternativeAction = data.GetAlternativeAction();
        System.Action onAlternativeClosed = delegate {
            if (errorDialogue.IsValid) {
                errorDialogue.Target.Close();
            }
            if (pendingDialogues.Count > 0) {
                pendingDialogues.Dequeue()();
            }
            if (alternativeAction != null) alternativeAction();
        };
        if (errorDialogue.IsValid) {
            errorDialogue.Target.Open(new ErrorDialogData(data.GetTitle(), data.GetBody(), data.GetMainButtonText(), data.GetAlternativeButtonText(), onMainClosed, onAlternativeClosed));
        }
    }
    /// <summary>
    /// Returns false both when nothing is bound and when the weakly held dialogue is gone, so
    /// callers cannot tell these cases apart.
    /// </summary>
    public static bool IsDialogueOpen() {
        if (errorDialogue == null) {
            return false;
        }
        if (errorDialogue.IsValid && errorDialogue.Target.isOpen) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// FindObjectsOfType returns only active instances. Each one is logged as a warning with its
    /// GameObject name and then deactivated, so the error dialogue is not covered by a loading
    /// screen.
    /// </summary>
    private static void HideLoadingScreens() {
        GenericLoadingScreen[] loadingScreens = UnityEngine.Object.FindObjectsOfType<GenericLoadingScreen>();
        for (int index = 0; index < loadingScreens.Length; index++) {
            if (loadingScreens[index] != null) {
                Utility.Console.LogWarning(FastConcatUtility.FastConcat<string>(StringLookup.iiz(115376762), FastConcatUtility.FastConcat<string>(StringLookup.iiz(115376596), loadingScreens[index].gameObject.name)));
                loadingScreens[index].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Replaces the queue without running its entries. Close handlers read the static field when
    /// they run, so handlers created earlier dequeue from the new, empty queue.
    /// </summary>
    internal static void ResetQueue() {
        pendingDialogues = new System.Collections.Generic.Queue<System.Action>();
    }
}

internal sealed class ScreenEntityView : Svelto.ECS.EntityView {
    public HealthComponent identity;
    public OwnerComponent layout;
    public CubeComponent2 inventory;
    public IIsSelectedComponent loadout;
    public TargetNotifierSource progression;
    public IExitDispatcherComponent statistics;
    public IForceFieldTargetComponent socialState;
    public HitDispatchers matchState;
    public IDirectionProvider presentation;
    public IIsLocalComponent settings;
}

/// <summary>
/// Keeps the simulation passed at construction. With only a private setter, it stays the same for
/// the holder's lifetime.
/// </summary>
internal sealed class WeaponOrderSimulationHolder : IWeaponOrderSimulationHolder {
    private Services.Simulation.WeaponOrderSimulation weaponOrderSimulation;
    public WeaponOrderSimulationHolder(Services.Simulation.WeaponOrderSimulation simulation) {
        SetWeaponOrderSimulation(simulation);
    }
    public Services.Simulation.WeaponOrderSimulation GetWeaponOrderSimulation() {
        return weaponOrderSimulation;
    }
    private void SetWeaponOrderSimulation(Services.Simulation.WeaponOrderSimulation simulation) {
        weaponOrderSimulation = simulation;
    }
}
