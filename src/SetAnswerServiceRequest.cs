/// <summary>
/// Logs an analytics counter increment with the start and end of the injected IntRange, then calls
/// the answer's succeed callback if both answer and callback are set. Inject should precede
/// Execute, and SetAnswer returns this for chaining.
/// </summary>
internal sealed class SetAnswerServiceRequest : ServiceRequestBaseWithAnswer, Svelto.ServiceLayer.IServiceRequest<IntRange>, Svelto.ServiceLayer.IAnswerOnComplete
{
    private Svelto.ServiceLayer.IServiceAnswer m_Answer;
    private IntRange m_Range;

    public SetAnswerServiceRequest()
    {}

    public void Inject(IntRange range)
    {
        m_Range = range;
    }

    public void Execute()
    {
        AnalyticsEvents.LogCounterIncrement(new AnalyticsContext(), m_Range.GetStart(), m_Range.GetEnd());
        if (m_Answer != null && m_Answer.succeed != null)
        {
            m_Answer.succeed();
        }
    }

    public Svelto.ServiceLayer.IServiceRequest SetAnswer(Svelto.ServiceLayer.IServiceAnswer answer)
    {
        m_Answer = answer;
        return this;
    }
}
