using Simulation.Hardware;
using UnityEngine;
using Xunit;

public class TransformSyncEngineTests
{
    [Fact]
    public void AMachineMovesToItsSourceAndTheLocalOnePublishesItsAltitudeAndBecomesTheCameraAndHudTarget()
    {
        GameObject remote = null, local = null;
        using BattleScene scene = new BattleScene(context =>
        {
            remote = HudEngineTests.Machine(context, false, Vector3.zero);
            local = HudEngineTests.Machine(context, true, new Vector3(0f, 33f, 0f));
        });
        float published = 0f;
        ((FloatObservable)BattleScene.Field(HudEngineTests.Engine<TransformSyncEngine>(scene), "_altitudeObservable")).Notify += (ref float altitude) => published = altitude;
        MachineInstrumentsImplementor remoteSync = remote.GetComponent<MachineInstrumentsImplementor>(), localSync = local.GetComponent<MachineInstrumentsImplementor>();
        Transform source = new GameObject("source").transform;
        // Both machines follow the same source transform.
        GuiScene.Set(remoteSync, "_positionSource", source);
        GuiScene.Set(localSync, "_positionSource", source);
        int moved = 0;
        remoteSync.GetPositionObserver().Notify += (ref int id) => moved = id;

        source.position = new Vector3(1f, 2f, 3f);
        // The remote machine moves and notifies its id, but no altitude is published.
        remoteSync.GetPositionChanged().Dispatch(new PositionChangedArgs(remote.GetInstanceID(), false));
        Assert.Equal(source.position, remote.transform.position);
        Assert.Equal(remote.GetInstanceID(), moved);
        Assert.Equal(0f, published);

        source.position = new Vector3(0f, 33f, 4f);
        // Only a local change publishes the altitude, here the source's height of 33, and makes
        // the machine the camera and HUD target.
        localSync.GetPositionChanged().Dispatch(new PositionChangedArgs(local.GetInstanceID(), true));
        Assert.Equal(source.position, local.transform.position);
        Assert.Equal(33f, published);
        Assert.Equal(local.GetInstanceID(), ((ICameraTargetComponent)localSync).GetTargetId().value);
        Assert.Equal(local.GetInstanceID(), ((IHudTargetComponent)localSync).GetTargetId().value);
    }
}
