// Stand-in for the Svelto framework (service layer, global namespace as src/ names it without a Svelto import): runs a request with a result as a task. Written from the calls in src/.
using System;
using Svelto.ServiceLayer;
using Svelto.Tasks;

/// <summary>
/// Execute gives the request an answer and executes it; the task is done when the request
/// calls back: after succeed(value) succeeded is true and result holds value, after
/// failed(behaviour) succeeded is false and behaviour holds the failure. Yielding it from a
/// task routine executes it and waits until it is done. Executing it again sends the request again.
/// </summary>
public class TaskService<T> : IServiceTask
{
    readonly IAnswerOnComplete<T> _request;

    public TaskService(IAnswerOnComplete<T> request)
    {
        if (request == null) throw new ArgumentNullException("request");
        _request = request;
    }

    public bool isDone { get; private set; }
    public bool succeeded { get; private set; }
    public T result { get; private set; }
    public ServiceBehaviour behaviour { get; private set; }

    public void Execute()
    {
        isDone = false;
        succeeded = false;
        result = default(T);
        behaviour = null;
        IServiceRequest request = _request.SetAnswer(new ServiceAnswer<T>(OnSucceed, OnFailed));
        (request ?? _request as IServiceRequest).Execute();
    }

    void OnSucceed(T value)
    {
        result = value;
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
