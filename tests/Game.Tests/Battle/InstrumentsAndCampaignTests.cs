using Simulation.Hardware;
using Simulation.SinglePlayerCampaign.DataTypes;
using SinglePlayerCampaign.Simulation.Components;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class InstrumentsAndCampaignTests
{
    // A remote machine of the scene: owner, body, speed sensor, altimeter and taunt trigger.
    sealed class RemoteMachine : MonoBehaviour, IMachineOwnerComponent, IRigidBodyComponent, SensorBase, IDispatcherBundle, ITauntTriggerComponent
    {
        readonly DispatchOnSet<bool> _moving = new DispatchOnSet<bool>(), _active = new DispatchOnSet<bool>(), _taunt = new DispatchOnSet<bool>();
        readonly DispatchOnSet<float> _speed = new DispatchOnSet<float>(), _altitude = new DispatchOnSet<float>();
        float[] _wheels = new float[1];
        int _level, _index;
        public bool ownedByMe { get { return false; } }
        public bool ownedByAi { get { return false; } }
        public int ownerMachineId { get { return gameObject.GetInstanceID(); } }
        public int ownerTeamId { get { return 1; } }
        public Rigidbody rb { get { return GetComponent<Rigidbody>(); } }
        public DispatchOnSet<bool> GetMovingDispatcher() { return _moving; }
        public float GetSpeed() { return 0f; }
        public void SetSpeed(float speed) { }
        public System.DateTime GetTimestamp() { return System.DateTime.UtcNow; }
        public void SetTimestamp(System.DateTime timestamp) { }
        public Vector3 GetVelocity() { return Vector3.zero; }
        public void SetVelocity(Vector3 velocity) { }
        public float GetDrag() { return 1f; }
        public void SetDrag(float drag) { }
        public float[] GetWheelSpeeds() { return _wheels; }
        public void SetWheelSpeeds(float[] wheelSpeeds) { _wheels = wheelSpeeds; }
        public int GetGearIndex() { return 0; }
        public void SetGearIndex(int gearIndex) { }
        public DispatchOnSet<float> GetSpeedDispatcher() { return _speed; }
        public int GetLevel() { return _level; }
        public void SetLevel(int level) { _level = level; }
        public DispatchOnSet<bool> GetActiveDispatcher() { return _active; }
        public int GetIndex() { return _index; }
        public void SetIndex(int index) { _index = index; }
        DispatchOnSet<float> IDispatcherBundle.GetSpeedDispatcher() { return _altitude; }
        public DispatchOnSet<bool> __naab4e5897ce3c475cd408fcd() { return _taunt; }
    }

    sealed class Hud : ISpeedDisplay, IAltitudeDisplay
    {
        public float speed, altitude;
        public float displayedSpeed3d { set { speed = value; } }
        public float displayedAltitude3d { set { altitude = value; } }
    }

    [Fact]
    public void AMachinesAltitudeReachesTheHudBuiltInItsGroup()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context =>
        {
            machine = BattleScene.Add(context, "machine", typeof(GenericEntityDescriptorHolder<MachineInstrumentsEntityDescriptor>), typeof(Rigidbody), typeof(RemoteMachine));
            machine.transform.position = new Vector3(0f, 12f, 0f);
        });
        Hud hud = new Hud();
        scene.Build<IEntityFactory>().BuildEntityInGroup<MachineHudEntityDescriptor>(9001, machine.GetInstanceID(), hud);
        BattleScene.Run(12);
        Assert.Equal(12f, hud.altitude);
    }

    sealed class Campaign : ICampaignDifficultyComponent, ICounterComponent, CampaignTimerData
    {
        public float time;
        readonly DispatchOnSet<bool> _running = new DispatchOnSet<bool>(207);
        public CampaignDifficulty GetCampaignDifficulty() { return new CampaignDifficulty(new CampaignDifficultySettings(new EnemyDifficultySettings(0.2f, 0.05f))); }
        public DispatchOnSet<int> counterValue { get; } = new DispatchOnSet<int>(207);
        public int maxValue { get; set; }
        public float __n12f30e7ce60e0a16c1aa3de6() { return time; }
        public void __nf7349f2aa218f440f13fbe8b(float value) { time = value; }
        public DispatchOnSet<bool> __n850bb1a077952b2ef2b47236() { return _running; }
    }

    // An enemy weapon whose damage follows the campaign's difficulty.
    sealed class EnemyWeapon : HealthComponent, IDamageModifiers
    {
        public int damage { get; set; }
        public float protoniumDamageScale { get; set; }
        public float teamDamageBuff { get; set; }
        public float customGameDamageMultiplier { get; set; }
        public float cpuDamageBoost { get; set; }
        public float campaignDifficultyFactor { get; set; }
        public float powerUpgradeDamageMultiplier { get; set; }
        public int GetMinCount() { return 0; }
        public int GetMaxCount() { return 1; }
        public int GetCurrentCount() { return 1; }
        public bool GetIsDirty() { return false; }
        public bool GetIsPending() { return false; }
        public bool GetIsComplete() { return true; }
        public bool __n3714fe61b9de42585e19c93e() { return false; }
        public bool IsAffectedByDifficulty() { return true; }
        public bool HasOwner() { return true; }
        public bool IsDetached() { return false; }
        public int GetTargetId() { return 0; }
        public int GetPlayerId() { return 0; }
        public bool IsOwnedByAi() { return true; }
        public int GetOwnerMachineId() { return 0; }
    }

    [Fact]
    public void TheCampaignEntityScalesEnemyDamageByItsWaveAndCountsItsTime()
    {
        using BattleScene scene = new BattleScene();
        IEntityFactory factory = scene.Build<IEntityFactory>();
        EnemyWeapon weapon = new EnemyWeapon();
        factory.BuildEntity(9002, BattleRoot.Views(typeof(StateView)), weapon);
        Campaign campaign = new Campaign();
        campaign.counterValue.value = 4;
        factory.BuildEntity<CampaignEntityDescriptor>(207, campaign);
        BattleScene.Run(1);
        Assert.Equal(1f + 0.2f + 4 * 0.05f, weapon.campaignDifficultyFactor, 5);

        campaign.__n850bb1a077952b2ef2b47236().value = true;
        BattleScene.Run(3);
        Assert.True(campaign.time > 0f);
    }
}
