/// <summary>
/// Runs the startup validation chain behind a loading block and offers a retry through an error
/// dialog when a step fails. Execute blocks the loading screen and starts a serial chain: auth key,
/// authorization, playtest data, then a step that unblocks the screen and resets the session. On
/// failure the callback unblocks the screen, builds a dialog from the ServiceException's behaviour,
/// and wires the dialog's alternative option to rerun the whole chain. Dependencies arrive through
/// injected properties.
/// </summary>
internal sealed class StartupSequenceCommand : Svelto.Command.ICommand
{
    private GameModeService m_GameModeService;
    private Svelto.ServiceLayer.IServiceRequestFactory m_FactoryUtility;
    private ILoadingIndicator m_LoadingIndicator;

    [Svelto.IoC.Inject]
    internal GameModeService SessionManager
    {
        private get
        {
            return m_GameModeService;
        }
        set
        {
            m_GameModeService = value;
        }
    }
    [Svelto.IoC.Inject]
    internal Svelto.ServiceLayer.IServiceRequestFactory ServiceFactory
    {
        private get
        {
            return m_FactoryUtility;
        }
        set
        {
            m_FactoryUtility = value;
        }
    }
    [Svelto.IoC.Inject]
    internal ILoadingIndicator LoadingScreen
    {
        private get
        {
            return m_LoadingIndicator;
        }
        set
        {
            m_LoadingIndicator = value;
        }
    }

    public void Execute()
    {
        LoadingScreen.BlockService(StringLookup.Get(115391910), false);
        MyValidationMethod();
    }

    void MyValidationMethod()
    {
        // Steps run one after another, so the session reset happens only after the earlier steps
        // finish without throwing.
        var method = new Svelto.Tasks.SerialTaskCollection();
        
        method.Add(ValidateAuthKey());
        method.Add(ValidateAuthorizationTask());
        method.Add(ValidatePlaytestTask());
        method.Add(ValidateLevel0Task());
        
        Svelto.Tasks.TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumerator(method).Start(e =>
        {
            LoadingScreen.UnblockService(StringLookup.Get(115391910));
            // Reads the behaviour from a ServiceException wrapped as the inner exception, as
            // thrown by ValidatePlaytestTask.
            Svelto.ServiceLayer.ServiceBehaviour behaviour = (e.InnerException as ServiceException)._serviceBehaviour;

            var wantedMessage = new ErrorDialogData(behaviour.errorTitle, behaviour.errorBody, behaviour.mainText, behaviour.alternativeText, OnAlternativeOption, behaviour.Alternative);
            ErrorDialogueService.ShowDialogue(wantedMessage, null);
        });
    }

    void OnAlternativeOption()
    {
        // Blocks again before rerunning, because the failure callback had already released the
        // block.
        LoadingScreen.BlockService(StringLookup.Get(115391910), false);
        MyValidationMethod();
    }

    System.Collections.IEnumerator ValidatePlaytestTask()
    {
        var gameDataService = ServiceFactory.Create<GameDataService>();
        gameDataService.Finish();

        var result = Svelto.ServiceLayer.IAnswerOnCompleteExt.AsTask<GameDataAnswer>(gameDataService);
        yield return result;
        // A failed answer becomes a ServiceException so its behaviour reaches the error dialog.
        if (!result.succeeded)
        {
            throw new ServiceException(result.behaviour);
        }
    }

    System.Collections.IEnumerator ValidateAuthorizationTask()
    {
        var authService = ServiceFactory.Create<ServiceRequestBase4>();
        authService.Inject(new RequestOptions(false, true, false));

        var result = new TaskService(authService);
        yield return result;
    }

    System.Collections.IEnumerator ValidateAuthKey()
    {
        var authKeyService = ServiceFactory.Create<ServerAnswerService>();

        var result = new TaskService(authKeyService);
        yield return result;
    }

    System.Collections.IEnumerator ValidateLevel0Task()
    {
        // Releases the block on the success path, matching the failure callback.
        LoadingScreen.UnblockService(StringLookup.Get(115391910));
        SessionManager.ResetSession();
        yield return null;
    }
}
