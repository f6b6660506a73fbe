using Simulation.SinglePlayerCampaign.DataTypes;
using SinglePlayerCampaign.Simulation.Components;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class CampaignEngineTests
{
    sealed class Weapon : HealthComponent, IDamageModifiers
    {
        public bool affected = true;
        public int GetMinCount() { return 0; }
        public int GetMaxCount() { return 0; }
        public int GetCurrentCount() { return 0; }
        public bool GetIsDirty() { return false; }
        public bool GetIsPending() { return false; }
        public bool GetIsComplete() { return false; }
        public bool __n3714fe61b9de42585e19c93e() { return false; }
        public bool IsAffectedByDifficulty() { return affected; }
        public bool HasOwner() { return false; }
        public bool IsDetached() { return false; }
        public int GetTargetId() { return 0; }
        public int GetPlayerId() { return 0; }
        public int damage { get; set; }
        public float protoniumDamageScale { get; set; }
        public float teamDamageBuff { get; set; }
        public float customGameDamageMultiplier { get; set; }
        public float cpuDamageBoost { get; set; }
        public float campaignDifficultyFactor { get; set; } = -1f;
        public float powerUpgradeDamageMultiplier { get; set; }
    }

    sealed class Campaign : ICampaignDifficultyComponent, ICounterComponent, CampaignTimerData
    {
        public float initialBoost = 0.2f;
        public CampaignDifficulty GetCampaignDifficulty() { return new CampaignDifficulty(new CampaignDifficultySettings(new EnemyDifficultySettings(initialBoost, 0.05f))); }
        public DispatchOnSet<int> counterValue { get; } = new DispatchOnSet<int> { value = 4 };
        public int maxValue { get; set; }
        public float time;
        public readonly DispatchOnSet<bool> running = new DispatchOnSet<bool>();
        public float __n12f30e7ce60e0a16c1aa3de6() { return time; }
        public void __nf7349f2aa218f440f13fbe8b(float value) { time = value; }
        public DispatchOnSet<bool> __n850bb1a077952b2ef2b47236() { return running; }
    }

    [Fact]
    public void AffectedWeaponsWaitForDifficultyAndWaveThenTakeTheirDamageScaleOnce()
    {
        using BattleRoot battle = new BattleRoot(new CampaignDifficultyEngine());
        Weapon early = new Weapon(), unaffected = new Weapon { affected = false }, late = new Weapon();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(StateView)), early);
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(StateView)), unaffected);
        Campaign campaign = new Campaign();
        battle.factory.BuildEntity(3, BattleRoot.Views(typeof(SinglePlayerDifficultyEntityView)), campaign);
        BattleRoot.Run(1);
        Assert.Equal(-1f, early.campaignDifficultyFactor);

        battle.factory.BuildEntity(4, BattleRoot.Views(typeof(CampaignCounterEntityView)), campaign);
        BattleRoot.Run(1);
        Assert.Equal(1.4f, early.campaignDifficultyFactor, 5);
        Assert.Equal(-1f, unaffected.campaignDifficultyFactor);

        campaign.counterValue.value = 10;
        campaign.initialBoost = -2f;
        battle.factory.BuildEntity(5, BattleRoot.Views(typeof(StateView)), late);
        BattleRoot.Run(1);
        Assert.Equal(1.4f, early.campaignDifficultyFactor, 5);
        Assert.Equal(-1f, late.campaignDifficultyFactor);
        campaign.initialBoost = 0f;
        battle.factory.BuildEntity(6, BattleRoot.Views(typeof(CampaignCounterEntityView)), campaign);
        BattleRoot.Run(1);
        Assert.Equal(1.5f, late.campaignDifficultyFactor, 5);
    }

    [Fact]
    public void TheCampaignTimerCountsFrameTimeOnlyWhileRunning()
    {
        using BattleRoot battle = new BattleRoot(new CampaignTimerEngine());
        Campaign campaign = new Campaign { time = 12.5f };
        battle.factory.BuildEntity(207, BattleRoot.Views(typeof(CampaignTimerView)), campaign);
        BattleRoot.Run(2);
        Assert.Equal(12.5f, campaign.time);
        campaign.running.value = true;
        BattleRoot.Run(3);
        Assert.Equal(12.5f + 4 * 0.02f, campaign.time, 4);
        campaign.running.value = false;
        BattleRoot.Run(2);
        Assert.Equal(12.5f + 4 * 0.02f, campaign.time, 4);
    }
}
