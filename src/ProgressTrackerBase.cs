/*
 * Polls a weighted progress value from two scores supplied by subclasses, checking about every
 * half second, and publishes it only when it has not gone down. StartTracking schedules
 * TrackProgress on a new update runner. On each check, a progress at least as large as the stored
 * value is broadcast as a loading-progress command, stored, and recorded under the current user's
 * name through SetValue, which caches it and calls subscribers. The loop ends once progress
 * reaches 1. Subscribers are added and removed with lock-free compare-exchange loops.
 */
using Scoring;

internal abstract class ProgressTrackerBase
{
    private float m_CurrentValue;
    private float m_LastProgress;
    private double m_LastUpdateTime;
    protected Svelto.Tasks.UpdateMonoRunner updateRunner;
    private ProgressChangedHandler m_OnValueChangedHandler;
    /// <summary>
    /// Keyed by event name, and a repeated name overwrites the earlier value.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, float> m_CachedQueryParams = new System.Collections.Generic.Dictionary<string, float>();

    protected abstract bool HasFirstCondition();
    protected abstract bool HasSecondCondition();
    protected abstract float FirstScore();
    protected abstract float SecondScore();

    protected ProgressTrackerBase()
    {
    }

    [Svelto.IoC.Inject]
    internal Svelto.Command.ICommandFactory CommandFactory { get; set; }

    public float GetCurrentValue()
    {
        return m_CurrentValue;
    }

    private void SetCurrentValue(float aValue)
    {
        m_CurrentValue = aValue;
    }

    /// <summary>
    /// TrackProgress never checks this, so callers decide whether to wait for both conditions
    /// before starting.
    /// </summary>
    public bool IsReady()
    {
        return HasFirstCondition() && HasSecondCondition();
    }

    public void AddValueChanged(ProgressChangedHandler aHandler)
    {
        var handler = m_OnValueChangedHandler;
        #pragma warning disable CS0420
        // If another thread changes the field between the read and the exchange, the returned
        // value differs from comparand and the combine is retried on the newer delegate.
        ProgressChangedHandler comparand;
        do
        {
            comparand = handler;
            handler = System.Threading.Interlocked.CompareExchange(ref m_OnValueChangedHandler, (ProgressChangedHandler) System.Delegate.Combine (comparand, aHandler), handler);
        }
        while ((object)handler != comparand);
        #pragma warning restore CS0420
    }

    public void RemoveValueChanged(ProgressChangedHandler aHandler)
    {
        var handler = m_OnValueChangedHandler;
        #pragma warning disable CS0420
        // Same retry loop as AddValueChanged, and removing a handler that was never added leaves
        // the list unchanged.
        ProgressChangedHandler comparand;
        do
        {
            comparand = handler;
            handler = System.Threading.Interlocked.CompareExchange(ref m_OnValueChangedHandler, (ProgressChangedHandler) System.Delegate.Remove (comparand, aHandler), handler);
        }
        while ((object)handler != comparand);
        #pragma warning restore CS0420
    }

    public void SetValue(string eventName, float aValue)
    {
        m_CachedQueryParams[eventName] = aValue;
        if (m_OnValueChangedHandler != null)
        {
            m_OnValueChangedHandler(eventName, aValue);
        }
    }

    protected void StartTracking()
    {
        updateRunner = new Svelto.Tasks.UpdateMonoRunner(StringLookup.Get(115403549));
        Svelto.Tasks.TaskRunner.Instance.RunOnSchedule(updateRunner, TrackProgress());
    }

    protected System.Collections.IEnumerator TrackProgress()
    {
        while (m_LastProgress < 1f)
        {
            // m_LastUpdateTime starts at 0, so the first check runs once game time passes 0.5
            // seconds.
            if (UnityEngine.Time.time - m_LastUpdateTime > 0.5)
            {
                m_LastProgress = CalculateProgress();
                // An equal value is still rebroadcast, while a lower one is dropped from
                // publishing yet still kept in m_LastProgress, which alone decides when the loop
                // exits.
                if (m_LastProgress >= GetCurrentValue())
                {
                    BroadcastProgress(m_LastProgress);
                    SetCurrentValue(m_LastProgress);
                    SetValue(Authentication.User.Username, GetCurrentValue());
                }
                m_LastUpdateTime = UnityEngine.Time.time;
            }
            yield return null;
        }

        Utility.Console.Log(StringLookup.Get(115403766));
        // Stops every coroutine on this tracker's own runner, which StartTracking created for this
        // loop.
        updateRunner.StopAllCoroutines();
    }

    private void BroadcastProgress(float aProgress)
    {
        Utility.Console.Log(string.Format(StringLookup.Get(115403558), aProgress * 100f));

        CommandFactory.Build<BroadcastLoadingProgressCommand>().WithProgress(new ScoreChangedCommandData(aProgress)).Execute();
    }

    private float CalculateProgress()
    {
        Utility.Console.Log(StringLookup.Get(115403589) + FirstScore());
        Utility.Console.Log(StringLookup.Get(115403629) + SecondScore());

        // Weights 5 and 3 over 8, so scores 1.0 and 0.5 give (5 + 1.5) / 8 = 0.8125, and only both
        // reaching 1 gives 1 and ends tracking.
        float offset = (5f * FirstScore() + 3f * SecondScore()) / 8;
        return offset;
    }

    /// <summary>
    /// Called with the event name and value passed to SetValue.
    /// </summary>
    public delegate void ProgressChangedHandler(string key, float value);
}
