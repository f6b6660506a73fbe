using System.Linq;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class HitEffectEngineTests
{
    // The hits that other clients' shots make are reported to the hit observer (nothing in this part
    // of the program reports them): each shows the effects of the hitting weapon's entity, by what
    // it hit, turned to the hit's normal.
    [Fact]
    public void AReportedHitShowsTheHittingWeaponsEffectsByWhatItHit()
    {
        using BattleScene scene = new BattleScene(context => ProjectileEngineTests.Shell(context));
        ItemDescriptor mortar = new NonActivatableItemDescriptor(ItemCategory.Mortar, ItemSize.T2);
        TargetInfo onBase = new TargetInfo(TargetType.TeamBase, mortar, false, true, false, new Vector3(7f, 0f, 0f), Quaternion.identity, Vector3.forward, IsFriendFireEnabled: true, IsLock: true);
        scene.Build<ProjectileDispatch>().Dispatch(ref onBase);

        Transform[] shown = Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("(Clone)") && t.position == onBase.ScenePosition).OrderBy(t => t.name).ToArray();
        Assert.Equal(new[] { "enemy(Clone)", "mine(Clone)" }, shown.Select(t => t.name));
        Assert.All(shown, t => Assert.Equal(Quaternion.LookRotation(Vector3.Cross(Vector3.forward, Vector3.up), Vector3.forward), t.rotation));
        Assert.Equal("hit", Fabric.EventManager.Instance.PostedEvents.Last().EventName);
    }
}
