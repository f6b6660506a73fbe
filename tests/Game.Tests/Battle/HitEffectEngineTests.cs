using System.Linq;
using Simulation.Hardware.Weapons;
using Svelto.ECS.Legacy;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class HitEffectEngineTests
{
    sealed class Fx : MonoBehaviour { }

    sealed class Weapon : IItemDescriptorComponent, IEntityStateComponent, HitDispatchers, IImpactEffectComponent
    {
        public ItemDescriptor itemDescriptor { get; } = new NonActivatableItemDescriptor(ItemCategory.Mortar, ItemSize.T2);
        public bool isMine { get; set; } = true;
        public bool isOwner { get; set; } = true;
        public bool isMothership { get; set; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEnemy { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEnvironment { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitSelf { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitProtonium { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitFusionShield { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitSecondaryImpact { get; }
        public Dispatcher<HitDispatchers, TargetInfo> hitEqualizer { get; }
        public GameObject prefab { get; } = Prefab("plain");
        public GameObject prefabMine { get; } = Prefab("mine");
        public GameObject prefab_E { get; } = Prefab("enemy");
        public string audioEvent { get; } = "hit";
        public string audioEventHitMe { get; } = "hitMe";
        public string audioEventEnemyHitOther { get; } = "hitOther";

        public Weapon()
        {
            hitEnemy = new Dispatcher<HitDispatchers, TargetInfo>(this);
            hitEnvironment = hitSelf = hitProtonium = hitFusionShield = hitSecondaryImpact = hitEqualizer = new Dispatcher<HitDispatchers, TargetInfo>(this);
        }

        static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Fx>();
            go.SetActive(false);
            return go;
        }
    }

    static string[] Shown()
    {
        return Object.FindObjectsOfType<Fx>().Select(fx => fx.name.Replace("(Clone)", "") + "@" + fx.transform.position.x).OrderBy(s => s).ToArray();
    }

    [Fact]
    public void PlaysThePooledImpactAtTheHitAndItsSoundByWhoseShotHitWhat()
    {
        ProjectileDispatch hits = new ProjectileDispatch();
        IoCContainer container = BattleRoot.Container();
        container.BindSelf<GameObjectPool>();
        using BattleRoot battle = new BattleRoot(container.Inject(new HitEffectEngine(new HitObserver(hits))));
        Weapon weapon = new Weapon();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(HitEntityView)), weapon);
        BattleRoot.Run(1);

        weapon.hitEnemy.Dispatch(new TargetInfo(TargetType.Player, weapon.itemDescriptor, false, true, false, new Vector3(5f, 0f, 0f), Quaternion.identity, Vector3.forward, IsLock: true));
        Assert.Equal(new[] { "enemy@5" }, Shown());
        Assert.Equal(Quaternion.LookRotation(Vector3.Cross(Vector3.forward, Vector3.up), Vector3.forward), Object.FindObjectOfType<Fx>().transform.rotation);
        Fabric.PostedEvent sound = Fabric.EventManager.Instance.PostedEvents.Last();
        Assert.Equal("hitOther", sound.EventName);
        Assert.Equal(30f, Fabric.EventManager.Instance.GetParameter("hitOther", "Distance", sound.ParentGameObject));

        TargetInfo onBase = new TargetInfo(TargetType.TeamBase, weapon.itemDescriptor, false, true, false, new Vector3(7f, 0f, 0f), Quaternion.identity, Vector3.up, IsFriendFireEnabled: true, IsLock: true);
        hits.Dispatch(ref onBase);
        Assert.Equal(new[] { "enemy@5", "enemy@7", "mine@7" }, Shown());
        Assert.Equal("hit", Fabric.EventManager.Instance.PostedEvents.Last().EventName);
    }
}
