using System.Collections.Generic;
using System.Linq;
using Simulation.Hardware;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class HudEngineTests
{
    // A machine of the scene: the program's holder and implementors on its root object.
    internal static GameObject Machine(GameObject context, bool local, Vector3 position)
    {
        GameObject machine = BattleScene.Add(context, "machine", typeof(PlayerMachineEntityDescriptorHolder), typeof(Rigidbody), typeof(MachineImplementor), typeof(MachineInstrumentsImplementor));
        machine.GetComponent<MachineImplementor>().localPlayer = local;
        machine.transform.position = position;
        return machine;
    }

    internal static T Engine<T>(BattleScene scene)
    {
        return ((List<IEngine>)BattleScene.Field(BattleScene.Field(scene.root, "_enginesRootSvelto"), "_engines")).OfType<T>().Single();
    }

    // The engine's part: the altimeter and speedometer HUD prefabs that the HUD engines build for the local machine.
    static void GiveHudPrefabs()
    {
        GameObject altimeter = new GameObject("altimeter");
        altimeter.AddComponent<AltimeterHud>().speedText = altimeter.AddComponent<UILabel>();
        Resources.Add(StringLookup.Get(115415156), altimeter);
        GameObject speedometer = new GameObject("speedometer");
        GuiScene.Set(speedometer.AddComponent<SpeedometerHud>(), "speedLabel", speedometer.AddComponent<UILabel>());
        Resources.Add(StringLookup.iiz(115414813), speedometer);
    }

    static string Shown(MachineHudImplementor hud, string label) { return GuiScene.Get<UILabel>(hud, label).text; }

    [Fact]
    public void ALocalMachineInTheSceneShowsItsHeightAndItsMeanSpeedOnItsHuds()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context => { GiveHudPrefabs(); machine = Machine(context, true, new Vector3(0f, 40f, 0f)); });
        // The machine's HUD, built in the machine's group.
        MachineHudImplementor hud = new GameObject("machine hud").AddComponent<MachineHudImplementor>();
        GuiScene.Set(hud, "_speedLabel", hud.gameObject.AddComponent<UILabel>());
        GuiScene.Set(hud, "_altitudeLabel", new GameObject().AddComponent<UILabel>());
        scene.Build<IEntityFactory>().BuildEntityInGroup<MachineHudEntityDescriptor>(hud.GetInstanceID(), machine.GetInstanceID(), hud);
        BattleScene.Run(4);
        Assert.Equal("40", Shown(hud, "_altitudeLabel"));
        AltimeterHud altimeter = (AltimeterHud)BattleScene.Field(Engine<AltimeterHudEngine>(scene), "_altimeterHud");
        Assert.True(altimeter.gameObject.activeSelf);
        Assert.Equal("40", altimeter.speedText.text);
        Assert.False(((SpeedometerHud)BattleScene.Field(Engine<SpeedometerEngine>(scene), "speedometerHud")).gameObject.activeSelf);

        machine.transform.position = new Vector3(3f, 40f, 0f);
        BattleScene.Run(10);
        SensorBase speedometer = machine.GetComponent<MachineInstrumentsImplementor>();
        Assert.Equal(15, speedometer.GetWheelSpeeds().Length);
        Assert.True(speedometer.GetWheelSpeeds()[0] > 0f);
        Assert.Equal(speedometer.GetWheelSpeeds().Sum() / 15f, speedometer.GetSpeedDispatcher().value, 3);
        Assert.Equal(Mathf.RoundToInt(speedometer.GetSpeedDispatcher().value).ToString(), Shown(hud, "_speedLabel"));
    }

    [Fact]
    public void TheOwnedMachinesHeightIsMeasuredEveryThirdFrameAndHeldWhileItIsInactive()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context => { GiveHudPrefabs(); machine = Machine(context, true, new Vector3(0f, 40f, 0f)); });
        IDispatcherBundle altimeter = machine.GetComponent<MachineInstrumentsImplementor>();
        for (int i = 0; i < 3 && altimeter.GetLevel() != 0; i++) BattleScene.Run(1);
        machine.transform.position = new Vector3(0f, 60f, 0f);
        BattleScene.Run(2);
        Assert.Equal(40f, altimeter.GetSpeedDispatcher().value);
        BattleScene.Run(1);
        Assert.Equal(60f, altimeter.GetSpeedDispatcher().value);

        machine.SetActive(false);
        machine.transform.position = Vector3.zero;
        BattleScene.Run(4);
        Assert.False(altimeter.GetActiveDispatcher().value);
        Assert.Equal(60f, altimeter.GetSpeedDispatcher().value);
    }

    // The start tells the framework's listeners before the scene's machine is submitted, so the speedometer
    // engine's listeners are only reached here, with the machine's descriptor and implementors.
    [Fact]
    public void TheSpeedometerHudShowsTheOwnedMachinesRoundedSpeedOnceTheFrameworkIsReady()
    {
        IFrameworkLifecycle lifecycle = new IFrameworkLifecycle();
        SpeedometerEngine engine = new SpeedometerEngine(new Svelto.Context.GameObjectFactory(null), lifecycle);
        using BattleRoot battle = new BattleRoot(engine);
        GiveHudPrefabs();
        GameObject machine = Machine(new GameObject(), true, Vector3.zero);
        battle.Build<PlayerMachineEntityDescriptor>(machine.GetInstanceID(), machine.GetComponents<MonoBehaviour>());
        BattleRoot.Run(1);
        lifecycle.OnFrameworkInitialized();
        SensorBase speedometer = machine.GetComponent<MachineInstrumentsImplementor>();
        speedometer.GetMovingDispatcher().value = true;
        speedometer.GetSpeedDispatcher().value = 41.6f;
        SpeedometerHud hud = (SpeedometerHud)BattleScene.Field(engine, "speedometerHud");
        Assert.True(hud.gameObject.activeSelf);
        Assert.Equal("42", hud.GetComponent<UILabel>().text);
    }
}

// Stands in for the prefabs an engine builds by name (TauntEngineTests builds its engine with it).
sealed class HudPrefabs : Svelto.Factories.IGameObjectFactory
{
    public GameObject built;

    public GameObject Build(string prefabName) { return built = new GameObject(prefabName); }

    public GameObject Build(GameObject prefab) { return UnityEngine.Object.Instantiate(prefab); }
}
