/*
 * Service command that logs a battle result analytics event built from the seven values of its
 * injected ActionParameters, then reports success through the answer given to SetAnswer. Inject
 * must run before Execute, because parameters is used without a null check.
 */
using Svelto.ServiceLayer;

internal sealed class DispatchActionCommand : ServiceCommandBase, IServiceRequest<ActionParameters>, IAnswerOnComplete, IServiceRequest
{
    IServiceAnswer answer;
    ActionParameters parameters;

    public void Inject(ActionParameters parameters)
    {
        this.parameters = parameters;
    }

    public void Execute()
    {
        AnalyticsEvents.LogBattleResult(new AnalyticsContext(), parameters.GetParameter1(), parameters.GetParameter2(), parameters.GetParameter3(), parameters.GetParameter4(), parameters.GetParameter5(), parameters.GetParameter6(), parameters.GetParameter7());

        // The answer is optional; without one, Execute finishes after logging.
        if (answer != null && answer.succeed != null)
        {
            answer.succeed();
        }
    }

    public IServiceRequest SetAnswer(IServiceAnswer answer)
    {
        this.answer = answer;
        return this;
    }
}
