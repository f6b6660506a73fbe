using Simulation.Hardware.Weapons;
using Svelto.ECS.Legacy;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class ProjectileEngineTests
{
    sealed class Shot : ProjectileParams
    {
        public int GetHealth() { return 0; }
        public void SetHealth(int value) { }
        public int GetStamina() { return 0; }
        public void SetStamina(int value) { }
        public int GetArmor() { return 0; }
        public void SetArmor(int value) { }
        public Byte3 GetCoordinates() { return default(Byte3); }
        public void SetCoordinates(Byte3 value) { }
        public bool GetIsAlive() { return true; }
        public void SetIsAlive(bool value) { }
        public bool GetIsDirtyState() { return false; }
        public void SetIsDirtyState(bool value) { }
        public bool GetIsActive() { return true; }
        public void SetIsActive(bool value) { }
        public bool UsesAltLayers() { return false; }
        public int GetCollisionMask() { return -1; }
        public bool GetIgnoreFriendly() { return true; }
        public bool IsLocal() { return true; }
        public int GetOwnerId() { return 3; }
        public int GetTeamId() { return 0; }
    }

    sealed class Flight : OwnerComponent, ProjectileLifecycle, Trajectory, Lifetime, WeaponRange, IGravitySource
    {
        public Transform T { get; } = new GameObject().transform;
        public bool active = true, resync;
        public Vector3 start = new Vector3(0f, 10f, 0f), velocity = new Vector3(10f, 0f, 0f);
        public float startTime, maxDuration = 5f;
        public float maxRange { get; set; } = 100f;
        public Vector3 gravity { get; } = new Vector3(0f, -10f, 0f);
        public readonly Dispatcher<ProjectileLifecycle, int> destroyed;
        public Flight() { destroyed = new Dispatcher<ProjectileLifecycle, int>(this); }
        public bool GetIsActive() { return active; }
        public void SetIsActive(bool isActive) { active = isActive; }
        public bool GetIsLocked() { return false; }
        public void SetIsLocked(bool isLocked) { }
        public Dispatcher<ProjectileLifecycle, int> GetActivationDispatcher() { return null; }
        public bool NeedsResync() { return resync; }
        public void SetNeedsResync(bool needsResync) { resync = needsResync; }
        public Dispatcher<ProjectileLifecycle, int> GetDestroyedDispatcher() { return destroyed; }
        public Vector3 GetStartPosition() { return start; }
        public void SetStartPosition(Vector3 position) { start = position; }
        public Vector3 GetStartVelocity() { return velocity; }
        public Vector3 GetShooterPosition() { return Vector3.zero; }
        public float GetStartTime() { return startTime; }
        public void SetStartTime(float time) { startTime = time; }
        public float GetMaxDuration() { return maxDuration; }
    }

    static Flight Launch(BattleRoot battle, int id, Flight flight)
    {
        battle.factory.BuildEntity(id, BattleRoot.Views(typeof(ProjectileEntityView)), new Shot(), flight);
        BattleRoot.Run(1);
        Assert.False(flight.T.gameObject.activeSelf);
        flight.T.gameObject.SetActive(true);
        flight.T.position = flight.start;
        flight.startTime = Time.timeSinceLevelLoad;
        return flight;
    }

    [Fact]
    public void FliesOnTheBallisticArcAndOnResyncShiftsTheStartByTheShootersMove()
    {
        IoCContainer container = BattleRoot.Container();
        ProjectileEngine engine = container.Inject(new ProjectileEngine());
        using BattleRoot battle = new BattleRoot(engine);
        battle.Tick(engine);
        Flight flight = Launch(battle, 1, new Flight());
        BattleRoot.Run(5);
        float t = Time.timeSinceLevelLoad - flight.startTime;
        Assert.Equal(0.1f, t, 3);
        Assert.Equal(new Vector3(10f * t, 10f - 5f * t * t, 0f), flight.T.position);

        Rigidbody shooter = new GameObject().AddComponent<Rigidbody>();
        shooter.position = new Vector3(0f, 0f, 2f);
        container.Build<TargetAnchors>().Register(TargetType.Player, 3, shooter);
        flight.resync = true;
        BattleRoot.Run(1);
        Assert.False(flight.resync);
        Assert.Equal(new Vector3(0f, 10f, 2f), flight.start);
        Assert.Equal(Time.timeSinceLevelLoad, flight.startTime);
        Assert.Equal(flight.start, flight.T.position);
    }

    [Theory]
    [InlineData(100f, 0.05f)]
    [InlineData(0.5f, 5f)]
    public void ExpiresByRangeOrDurationTellingItsDestructionFirst(float maxRange, float maxDuration)
    {
        ProjectileEngine engine = BattleRoot.Container().Inject(new ProjectileEngine());
        using BattleRoot battle = new BattleRoot(engine);
        battle.Tick(engine);
        Flight flight = Launch(battle, 7, new Flight { maxRange = maxRange, maxDuration = maxDuration });
        int destroyedId = 0;
        flight.destroyed.subscribers += (sender, id) => destroyedId = sender.GetIsActive() ? id : -1;
        BattleRoot.Run(2);
        Assert.True(flight.active);
        BattleRoot.Run(4);
        Assert.False(flight.active);
        Assert.Equal(7, destroyedId);
    }
}
