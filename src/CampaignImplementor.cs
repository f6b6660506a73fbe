using Simulation.SinglePlayerCampaign.DataTypes;
using SinglePlayerCampaign.Simulation.Components;
using Svelto.ECS;

/// <summary>
/// Backing store for the campaign entity (CampaignEntityDescriptor): the difficulty being played,
/// the wave counter and the campaign's timer, each filled by code.
/// </summary>
internal sealed class CampaignImplementor : ICampaignDifficultyComponent, ICounterComponent, CampaignTimerData
{
    readonly CampaignDifficulty _difficulty;
    readonly DispatchOnSet<int> _counterValue;
    readonly DispatchOnSet<bool> _running;
    float _time;

    public CampaignImplementor(int entityId, CampaignDifficulty difficulty)
    {
        _difficulty = difficulty;
        _counterValue = new DispatchOnSet<int>(entityId);
        _running = new DispatchOnSet<bool>(entityId);
    }

    public CampaignDifficulty GetCampaignDifficulty()
    {
        return _difficulty;
    }

    public DispatchOnSet<int> counterValue
    {
        get { return _counterValue; }
    }

    public int maxValue { get; set; }

    public float GetElapsedTime()
    {
        return _time;
    }

    public void SetTime(float time)
    {
        _time = time;
    }

    public DispatchOnSet<bool> GetTimerRunning()
    {
        return _running;
    }
}
