using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.ECS.Legacy;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class TargetSelectionEngineTests
{
    sealed class Field : HealthComponent, OwnerComponent, bfn, TargetNotifierSource, akf, eyh, HitDispatchers, IDirectionProvider, fis
    {
        public int GetMinCount() { return 0; }
        public int GetMaxCount() { return 0; }
        public int GetCurrentCount() { return 0; }
        public bool GetIsDirty() { return false; }
        public bool GetIsPending() { return false; }
        public bool GetIsComplete() { return false; }
        public bool __n3714fe61b9de42585e19c93e() { return false; }
        public bool IsAffectedByDifficulty() { return false; }
        public bool HasOwner() { return false; }
        public bool IsDetached() { return false; }
        public int GetTargetId() { return targetId; }
        public int GetPlayerId() { return 1; }
        public Transform T { get; } = new GameObject().transform;
        public bool selected { get; set; } = true;
        public readonly DispatchOnSet<Collider> enter = new DispatchOnSet<Collider>(1), exit = new DispatchOnSet<Collider>(1);
        public DispatchOnSet<Collider> GetOnEnter() { return enter; }
        public DispatchOnSet<Collider> GetOnExit() { return exit; }
        public readonly Dispatcher<akf, int> exits;
        public Dispatcher<akf, int> ExitDispatcher() { return exits; }
        public bool hasTarget;
        public int targetId, team;
        public TargetType type;
        public Transform target;
        public Vector3 hit;
        public readonly FasterList<Collider> colliders = new FasterList<Collider>();
        public bool HasTarget() { return hasTarget; }
        public void SetHasTarget(bool value) { hasTarget = value; }
        public void SetTargetId(int value) { targetId = value; }
        public void SetTargetTeam(int value) { team = value; }
        public void SetTargetType(TargetType value) { type = value; }
        public void SetTargetTransform(Transform value) { target = value; }
        public void SetHitPoint(Vector3 value) { hit = value; }
        public FasterList<Collider> Colliders() { return colliders; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEnemy { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEnvironment { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitSelf { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitProtonium { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitFusionShield { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitSecondaryImpact { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEqualizer { get; }
        public Vector3 GetDirection() { return Vector3.forward; }
        public Vector3 GetPosition() { return new Vector3(0f, 1f, 0f); }
        public bool isLocal { get; } = true;

        public Field()
        {
            exits = new Dispatcher<akf, int>(this);
            hitEnvironment = new Dispatcher<HitDispatchers, TargetInfo>(this);
        }
    }

    static Collider Part(IoCContainer container, int machineId, int owner, int layer)
    {
        GameObject root = new GameObject();
        Collider collider = new GameObject().AddComponent<SphereCollider>();
        collider.transform.parent = root.transform;
        collider.gameObject.layer = layer;
        container.Build<TargetGameObjectRegistry>().Register(TargetType.Player, machineId, root);
        container.Build<EnvironmentSet>().Register(TargetType.Player, owner, machineId);
        return collider;
    }

    [Fact]
    public void AnEnemyMachineEnteringTheFieldBecomesItsTargetUntilItsLastColliderLeaves()
    {
        IoCContainer container = BattleRoot.Container();
        ColliderSet teams = container.Build<ColliderSet>();
        teams.Assign(TargetType.Player, 1, 10);
        teams.Assign(TargetType.Player, 2, 20);
        teams.Assign(TargetType.Player, 3, 10);
        using BattleRoot battle = new BattleRoot(container.Inject(new TargetSelectionEngine()));
        Field field = new Field();
        List<int> exits = new List<int>();
        field.exits.subscribers += (sender, id) => exits.Add(id);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(ScreenEntityView)), field);
        BattleRoot.Run(1);
        Collider hull = Part(container, 5, 2, 8), wheel = Part(container, 5, 2, 9), friend = Part(container, 6, 3, 8);
        wheel.transform.parent = hull.transform.parent;

        field.enter.value = friend;
        Assert.False(field.hasTarget);
        field.enter.value = hull;
        field.enter.value = wheel;
        Assert.True(field.hasTarget);
        Assert.Equal(5, field.targetId);
        Assert.Equal(2, field.team);
        Assert.Equal(TargetType.Player, field.type);
        Assert.Same(wheel.transform, field.target);
        Assert.Equal(new Vector3(0f, 1f, 0f), field.hit);
        Assert.Equal(2, field.colliders.Count);

        field.exit.value = hull;
        Assert.True(field.hasTarget);
        field.exit.value = wheel;
        Assert.False(field.hasTarget);
        Assert.Equal(new[] { 1, 1 }, exits);
    }

    [Fact]
    public void AnUnselectedFieldTakesNoTargetAndTheEnvironmentOnlyShowsAHit()
    {
        IoCContainer container = BattleRoot.Container();
        container.Build<ColliderSet>().Assign(TargetType.Player, 1, 10);
        container.Build<ColliderSet>().Assign(TargetType.Player, 2, 20);
        using BattleRoot battle = new BattleRoot(container.Inject(new TargetSelectionEngine()));
        Field field = new Field();
        List<Vector3> hits = new List<Vector3>();
        field.hitEnvironment.subscribers += (sender, info) => hits.Add(info.ScenePosition);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(ScreenEntityView)), field);
        BattleRoot.Run(1);
        Collider rock = new GameObject().AddComponent<SphereCollider>();
        rock.transform.position = new Vector3(5f, 0f, 0f);
        field.enter.value = rock;
        Assert.Single(hits);
        Assert.False(field.hasTarget);

        field.selected = false;
        field.enter.value = Part(container, 5, 2, 8);
        Assert.False(field.hasTarget);
    }
}
