/*
 * Service request that, when executed, logs a queue-exit analytics event from the injected
 * purchase parameters and then calls the answer's success callback if one was set.
 */
using Svelto.ServiceLayer;

internal sealed class ServiceRequestHandler : ServiceRequestBase2, IServiceRequest<PurchaseParameters>, IAnswerOnComplete, IServiceRequest
{
  private IServiceAnswer serviceAnswer;
  private PurchaseParameters parameters;

  public void Inject(PurchaseParameters dependency) => parameters = dependency;

  public void Execute()
  {
    AnalyticsEvents.LogQueueExit(new AnalyticsContext(), parameters.GetQueueType(), parameters.GetWaitSeconds());
    // Without SetAnswer, or with no succeed callback, the event is still logged but no completion
    // is signalled.
    if (serviceAnswer == null || serviceAnswer.succeed == null)
      return;
    serviceAnswer.succeed();
  }

  public IServiceRequest SetAnswer(IServiceAnswer answer)
  {
    serviceAnswer = answer;
    return this;
  }
}
