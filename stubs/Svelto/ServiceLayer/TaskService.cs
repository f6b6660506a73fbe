// Stand-in for the Svelto framework (service layer, global namespace as src/ names it without a Svelto import): runs a request without result as a task. Written from the calls in src/.
using System;
using Svelto.ServiceLayer;
using Svelto.Tasks;

/// <summary>
/// Execute gives the request an answer and executes it; the task is done when the request
/// calls back: succeeded is true after succeed(), false after failed(behaviour), and
/// behaviour holds what the failure carried. Yielding it from a task routine executes it and
/// waits until it is done. Executing it again sends the request again.
/// </summary>
public class TaskService : IServiceTask
{
    readonly IAnswerOnComplete _request;

    public TaskService(IAnswerOnComplete request)
    {
        if (request == null) throw new ArgumentNullException("request");
        _request = request;
    }

    public bool isDone { get; private set; }
    public bool succeeded { get; private set; }
    public ServiceBehaviour behaviour { get; private set; }

    public void Execute()
    {
        isDone = false;
        succeeded = false;
        behaviour = null;
        IServiceRequest request = _request.SetAnswer(new ServiceAnswer(OnSucceed, OnFailed));
        (request ?? _request as IServiceRequest).Execute();
    }

    void OnSucceed()
    {
        succeeded = true;
        isDone = true;
    }

    void OnFailed(ServiceBehaviour failure)
    {
        behaviour = failure;
        succeeded = false;
        isDone = true;
    }
}
