using System;
using Simulation.Hardware;
using Svelto.ECS;
using Svelto.Factories;
using UnityEngine;
using Xunit;

sealed class HudMachine : IMachineOwnerComponent, IRigidBodyComponent, IDispatcherBundle, IAltitudeDisplay, ISpeedDisplay
{
    public bool ownedByMe { get; set; } = true;
    public bool ownedByAi { get; set; }
    public int ownerMachineId { get; set; } = 1;
    public int ownerTeamId { get; set; }
    public Rigidbody rb { get; } = new GameObject().AddComponent<Rigidbody>();
    public int level, index;
    public DispatchOnSet<bool> active = new DispatchOnSet<bool>(1);
    public DispatchOnSet<float> height = new DispatchOnSet<float>(1);
    public float shownAltitude, shownSpeed;
    public int GetLevel() { return level; }
    public void SetLevel(int value) { level = value; }
    public DispatchOnSet<bool> GetActiveDispatcher() { return active; }
    public int GetIndex() { return index; }
    public void SetIndex(int value) { index = value; }
    public DispatchOnSet<float> GetSpeedDispatcher() { return height; }
    public float displayedAltitude3d { set { shownAltitude = value; } }
    public float displayedSpeed3d { set { shownSpeed = value; } }
}

// Stands in for the HUD prefabs the engines build by name.
sealed class HudPrefabs : IGameObjectFactory
{
    public GameObject built;

    public GameObject Build(string prefabName)
    {
        GameObject go = built = new GameObject(prefabName);
        UILabel label = go.AddComponent<UILabel>();
        go.AddComponent<AltimeterHud>().speedText = label;
        typeof(SpeedometerHud).GetField("speedLabel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(go.AddComponent<SpeedometerHud>(), label);
        return go;
    }

    public GameObject Build(GameObject prefab) { return UnityEngine.Object.Instantiate(prefab); }
}

public class HudEngineTests
{
    [Fact]
    public void AltitudeIsMeasuredAtOnceThenEveryThirdFrameForOwnedMachinesAndPushedToTheHud()
    {
        using BattleRoot battle = new BattleRoot(new AltitudeDisplayEngine(new ServiceRequestFactoryImpl(), new cqr()));
        HudMachine machine = new HudMachine();
        machine.rb.transform.position = new Vector3(0f, 40f, 0f);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(AltimeterView)), machine);
        battle.Build(5, 1, BattleRoot.Views(typeof(eks)), machine);
        BattleRoot.Run(1);
        Assert.Equal(40f, machine.height.value);
        Assert.Equal(40f, machine.shownAltitude);

        machine.rb.transform.position = new Vector3(0f, 60f, 0f);
        BattleRoot.Run(2);
        Assert.Equal(40f, machine.height.value);
        BattleRoot.Run(1);
        Assert.Equal(60f, machine.height.value);
        Assert.Equal(60f, machine.shownAltitude);

        machine.rb.gameObject.SetActive(false);
        machine.rb.transform.position = Vector3.zero;
        BattleRoot.Run(4);
        Assert.False(machine.active.value);
        Assert.Equal(60f, machine.height.value);
    }

    [Fact]
    public void AltimeterHudIsBuiltHiddenForTheOwnedMachineAndShowsItsHeight()
    {
        HudPrefabs prefabs = new HudPrefabs();
        using BattleRoot battle = new BattleRoot(new AltimeterHudEngine(prefabs));
        HudMachine machine = new HudMachine();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(AltimeterView)), machine);
        BattleRoot.Run(1);
        AltimeterHud hud = prefabs.built.GetComponent<AltimeterHud>();
        Assert.False(hud.gameObject.activeSelf);

        machine.active.value = true;
        machine.height.value = 12.5f;
        Assert.True(hud.gameObject.activeSelf);
        Assert.Equal(12.5f.ToString(), hud.speedText.text);
    }

    [Fact]
    public void SpeedIsSampledEachIntervalIntoARingOfFifteenAndItsMeanShown()
    {
        using BattleRoot battle = new BattleRoot(new MachineSpeedEngine(new ServiceRequestFactoryImpl()));
        HudMachine machine = new HudMachine();
        SensorState sensor = new SensorState(1);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(CapturePointView), typeof(SpeedometerEntityView)), machine, sensor);
        battle.Build(5, 1, BattleRoot.Views(typeof(PlayerHUDViewDescriptor)), machine);
        BattleRoot.Run(2);
        Assert.Equal(15, sensor.Samples.Length);
        Assert.True(sensor.ActiveState.value);

        machine.rb.transform.position = new Vector3(3f, 0f, 0f);
        BattleRoot.Run(6);
        Assert.Equal(1, sensor.SampleCount);
        Assert.True(sensor.Samples[0] > 0f);
        Assert.Equal(sensor.Samples[0] / 15f, sensor.SpeedDispatcher.value, 4);
        Assert.Equal(sensor.SpeedDispatcher.value, machine.shownSpeed);
        Assert.Equal(new Vector3(3f, 0f, 0f), sensor.Position);
    }

    [Fact]
    public void SpeedometerHudShowsTheOwnedMachinesRoundedSpeedOnceTheFrameworkIsReady()
    {
        IFrameworkLifecycle lifecycle = new IFrameworkLifecycle();
        HudPrefabs prefabs = new HudPrefabs();
        using BattleRoot battle = new BattleRoot(new SpeedometerEngine(prefabs, lifecycle));
        HudMachine machine = new HudMachine();
        SensorState sensor = new SensorState(1);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(SpeedometerEntityView)), machine, sensor);
        BattleRoot.Run(1);
        SpeedometerHud hud = prefabs.built.GetComponent<SpeedometerHud>();
        Assert.False(hud.gameObject.activeSelf);

        lifecycle.OnFrameworkInitialized();
        sensor.ActiveState.value = true;
        sensor.SpeedDispatcher.value = 41.6f;
        Assert.True(hud.gameObject.activeSelf);
        Assert.Equal("42", hud.GetComponent<UILabel>().text);
    }
}
