/*
 * Sends social update data to the service, then reloads the header list and publishes it to social
 * listeners while a loading indicator is shown. Inject must run before Execute because the first
 * step reads the stored parameters. Execute queues three coroutines in a serial collection, so
 * each one starts after the previous one finishes. The headers field carries the load result into
 * the publish step.
 */
using System.Collections;
using Mothership;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;

sealed class LoadSocialDataCommand : IInjectableCommand<SocialDataParameter>
{
    [Inject]
    internal SocialService SocialMessenger { private get; set; }
    [Inject]
    internal ILoadingIndicator LoadingScreen { private get; set; }
    [Inject]
    internal IServiceRequestFactory ServiceRequestFactory { private get; set; }
    [Inject]
    internal AnswerServices ServiceRequests { private get; set; }
    
    public void Execute()
    {
        LoadingScreen.Show(StringLookup.Get(115372184), false);
        
        var routine = new SerialTaskCollection();
        routine.Add(SendSocialData());
        routine.Add(LoadHeaders());
        routine.Add(PublishHeaders());

        TaskRunner.Instance.Run(routine);
    }

    IEnumerator PublishHeaders()
    {
        // Headers stay null when loading failed, and the error path has already hidden the loading
        // indicator, so publishing is skipped.
        if (headers == null)
            yield break;
        SocialMessenger.PostMessage(new SocialMessage(SocialMessageType.DataNeedsRefreshing, StringLookup.Get(115351337), null));
        SocialMessenger.PostData(new HeaderList(headers));
        // An empty header list also posts the messages that close the single tab and report all
        // invitations handled.
        if (headers.Length == 0)
        {
            SocialMessenger.PostMessage(new SocialMessage(SocialMessageType.SingleTabOnTopBackClicked, string.Empty, null));
            SocialMessenger.PostMessage(new SocialMessage(SocialMessageType.AllInvitationsDealtWith, string.Empty, null));
        }
        LoadingScreen.Hide(StringLookup.Get(115372184));
        
        yield return null;
    }

    IEnumerator LoadHeaders()
    {
        var serviceRequest = ServiceRequests.Create<ServiceRequest>();
        serviceRequest.SetForceRefresh(true);
        
        var exchangeAnswerOnComplete = serviceRequest.AsTask<HeaderDto[]>();
        
        yield return exchangeAnswerOnComplete;

        if (exchangeAnswerOnComplete.succeeded)
        {
            headers = exchangeAnswerOnComplete.result;
            Utility.Console.Log(exchangeAnswerOnComplete.result.Length + StringLookup.Get(115346410));
        }
        else
            ShowServiceError(exchangeAnswerOnComplete.behaviour);
    }
    
    IEnumerator SendSocialData()
    {
        var serviceRequest = ServiceRequests.Create<SocialUpdateRequest>();
        serviceRequest.Inject(parameters.requestData);
        
        var exchangeAnswerOnComplete = serviceRequest.AsTask();
        
        yield return exchangeAnswerOnComplete;

        if (!exchangeAnswerOnComplete.succeeded)
            ShowServiceError(exchangeAnswerOnComplete.behaviour);
    }

    /// <summary>
    /// Hides the indicator before showing the error dialog. The main button shows the indicator
    /// again and runs the service's main behaviour, and the alternative button runs its alternative
    /// action.
    /// </summary>
    public void ShowServiceError(ServiceBehaviour serviceBehaviour)
    {
        LoadingScreen.Hide(StringLookup.Get(115372184));
        ErrorDialogueService.ShowDialogue(new ErrorDialogData(serviceBehaviour.errorTitle, serviceBehaviour.errorBody, serviceBehaviour.mainText, serviceBehaviour.alternativeText, () =>
        {
            LoadingScreen.Show(StringLookup.Get(115372184), false);
            serviceBehaviour.MainBehaviour.Invoke();
        }, serviceBehaviour.Alternative), null);
    }
    
    /// <summary>
    /// Stores the parameters and returns this command so the call can be chained into Execute.
    /// </summary>
    public ICommand Inject(SocialDataParameter parameters)
    {
        this.parameters = parameters;
        return this;
    }
    
    HeaderDto[] headers;
    SocialDataParameter parameters;
}
