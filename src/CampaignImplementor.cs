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

    public float __n12f30e7ce60e0a16c1aa3de6()
    {
        return _time;
    }

    public void __nf7349f2aa218f440f13fbe8b(float time)
    {
        _time = time;
    }

    public DispatchOnSet<bool> __n850bb1a077952b2ef2b47236()
    {
        return _running;
    }
}
