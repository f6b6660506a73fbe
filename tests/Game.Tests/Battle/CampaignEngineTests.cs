/*
 * Checks how a campaign entity affects weapons and the campaign timer, building everything through
 * the started program's entity factory. Weapons are built both before and after the campaign
 * entity, whose enemy difficulty settings carry 0.2 and 0.05. Frames are run between builds so the
 * engines see each addition.
 */
using Simulation.SinglePlayerCampaign.DataTypes;
using Simulation.Hardware.Weapons;
using Svelto.ECS;
using UnityEngine;
using Xunit;

// The campaign entity as the program would build it (CampaignEntityDescriptor, id 207), through the program's start.
public class CampaignEngineTests
{
    // An enemy weapon as its prefab carries it, affected by the campaign's difficulty or not.
    static WeaponImplementor Weapon(bool affected = true)
    {
        WeaponImplementor weapon = new GameObject("weapon").AddComponent<WeaponImplementor>();
        GuiScene.Set(weapon, "_affectedByDifficulty", affected);
        return weapon;
    }

    static CampaignImplementor Campaign()
    {
        // Id 207 matches the id under which both tests build the campaign entity.
        return new CampaignImplementor(207, new CampaignDifficulty(new CampaignDifficultySettings(new EnemyDifficultySettings(0.2f, 0.05f))));
    }

    [Fact]
    public void AffectedWeaponsWaitForTheCampaignThenTakeTheDamageScaleOfItsWaveOnce()
    {
        using BattleScene scene = new BattleScene();
        IEntityFactory factory = scene.Build<IEntityFactory>();
        WeaponImplementor early = Weapon(), unaffected = Weapon(false), late = Weapon();
        factory.BuildEntity<GameEntityDescriptor>(9001, early);
        factory.BuildEntity<GameEntityDescriptor>(9002, unaffected);
        BattleScene.Run(1);
        // With no campaign built yet, an affected weapon keeps the neutral factor of 1.
        Assert.Equal(1f, early.campaignDifficultyFactor);

        CampaignImplementor campaign = Campaign();
        campaign.counterValue.value = 4;
        factory.BuildEntity<CampaignEntityDescriptor>(207, campaign);
        BattleScene.Run(1);
        // The expected factors fit 1 + 0.2 + 0.05 × counter: that gives 1.4 at counter 4 here and
        // 1.7 at counter 10 later.
        Assert.Equal(1.4f, early.campaignDifficultyFactor, 5);
        Assert.Equal(1f, unaffected.campaignDifficultyFactor);

        campaign.counterValue.value = 10;
        factory.BuildEntity<GameEntityDescriptor>(9003, late);
        BattleScene.Run(1);
        // The early weapon keeps 1.4 after the counter rises to 10, so each weapon takes the scale
        // only once, when it first meets the campaign.
        Assert.Equal(1.4f, early.campaignDifficultyFactor, 5);
        Assert.Equal(1.7f, late.campaignDifficultyFactor, 5);
    }

    [Fact]
    public void TheCampaignTimerCountsFrameTimeOnlyWhileRunning()
    {
        using BattleScene scene = new BattleScene();
        CampaignImplementor campaign = Campaign();
        campaign.SetTime(12.5f);
        scene.Build<IEntityFactory>().BuildEntity<CampaignEntityDescriptor>(207, campaign);
        BattleScene.Run(2);
        // Two frames with the running flag off leave the preset 12.5 seconds unchanged.
        Assert.Equal(12.5f, campaign.GetElapsedTime());
        campaign.GetTimerRunning().value = true;
        BattleScene.Run(3);
        Assert.Equal(12.5f + 4 * 0.02f, campaign.GetElapsedTime(), 4);
        campaign.GetTimerRunning().value = false;
        BattleScene.Run(2);
        Assert.Equal(12.5f + 4 * 0.02f, campaign.GetElapsedTime(), 4);
    }
}
