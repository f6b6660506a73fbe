using Svelto.ECS;
using Svelto.ECS.Legacy;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class TransformSyncEngineTests
{
    sealed class Mover : PositionSource, OwnerComponent, IPositionObserverComponent, ILocalPlayerComponent, IAltitudeComponent, ICameraTargetComponent, IHudTargetComponent
    {
        public Vector3 target;
        public bool local;
        public readonly Dispatcher<PositionSource, PositionChangedArgs> changed;
        public readonly Observable<int> positions = new Observable<int>();
        public readonly DispatchOnSet<int> targetId = new DispatchOnSet<int>();
        public Mover() { changed = new Dispatcher<PositionSource, PositionChangedArgs>(this); }
        public Vector3 GetPosition() { return target; }
        public Dispatcher<PositionSource, PositionChangedArgs> GetPositionChanged() { return changed; }
        public Transform T { get; } = new GameObject().transform;
        public Observable<int> GetPositionObserver() { return positions; }
        public Observable<int> GetRotationObserver() { return new Observable<int>(); }
        public Observable<int> GetStateObserver() { return new Observable<int>(); }
        public bool IsLocalPlayer() { return local; }
        public float GetAltitude() { return 33f; }
        DispatchOnSet<int> ICameraTargetComponent.GetTargetId() { return targetId; }
        DispatchOnSet<int> IHudTargetComponent.GetTargetId() { return targetId; }
    }

    [Fact]
    public void MovesTheEntityToItsSourceAndForTheLocalPlayerPublishesAltitudeAndRetargets()
    {
        FloatObservable altitudes = new FloatObservable();
        float published = 0f;
        altitudes.Notify += (ref float altitude) => published = altitude;
        using BattleRoot battle = new BattleRoot(BattleRoot.Container().Inject(new TransformSyncEngine(altitudes)));
        Mover remote = new Mover(), local = new Mover { local = true };
        int moved = 0;
        remote.positions.Notify += (ref int id) => moved = id;
        battle.factory.BuildEntity(4, BattleRoot.Views(typeof(PositionEntityView)), remote);
        battle.factory.BuildEntity(6, BattleRoot.Views(typeof(PositionEntityView)), local);
        BattleRoot.Run(1);

        remote.target = new Vector3(1f, 2f, 3f);
        remote.changed.Dispatch(new PositionChangedArgs(4, false));
        Assert.Equal(remote.target, remote.T.position);
        Assert.Equal(4, moved);
        Assert.Equal(0f, published);

        local.target = Vector3.one;
        local.changed.Dispatch(new PositionChangedArgs(6, true));
        Assert.Equal(Vector3.one, local.T.position);
        Assert.Equal(33f, published);
        Assert.Equal(6, local.targetId.value);

        remote.changed.Dispatch(new PositionChangedArgs(99, false));
        battle.root.GenerateEntityFunctions().RemoveEntity(4);
        remote.target = Vector3.zero;
        remote.changed.Dispatch(new PositionChangedArgs(4, false));
        Assert.Equal(new Vector3(1f, 2f, 3f), remote.T.position);
    }
}
