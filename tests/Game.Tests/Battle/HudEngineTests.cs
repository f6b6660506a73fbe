/*
 * Checks the local machine's HUDs and its altimeter readings by starting the program through
 * BattleScene, with a callback that registers the two HUD prefabs and places machines under the
 * context. Frames are then run and the assertions read the machine's instrument dispatchers and
 * the text of its HUD labels. The helpers reach into the program by reflection: Engine<T> pulls
 * one engine out of the engines root, and Shown reads a label from a HUD by its field name.
 */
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
        // MachineScene builds the machine and this helper only sets its world position, which the
        // altimeter later reports as the height.
        GameObject machine = MachineScene.Machine(context, local);
        machine.transform.position = position;
        return machine;
    }

    internal static T Engine<T>(BattleScene scene)
    {
        // Walks from the scene's private engines root to its private engine list; Single throws
        // when there is no engine of type T or more than one.
        return ((List<IEngine>)BattleScene.Field(BattleScene.Field(scene.root, "_enginesRootSvelto"), "_engines")).OfType<T>().Single();
    }

    // The engine's part: the altimeter and speedometer HUD prefabs that the HUD engines build for the local machine.
    static void GiveHudPrefabs()
    {
        GameObject altimeter = new GameObject("altimeter");
        altimeter.AddComponent<AltimeterHud>().speedText = altimeter.AddComponent<UILabel>();
        // The two prefabs are stored in Resources under keys that StringLookup returns, so the HUD
        // engines can find them by those keys.
        Resources.Add(StringLookup.Get(115415156), altimeter);
        GameObject speedometer = new GameObject("speedometer");
        // The speedometer's label goes into its private field by name and is also a component on
        // the same object, so the test can later read it with GetComponent.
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
        // The HUD's instance id is the entity id and the machine's instance id is the group, so
        // the HUD entity sits in the machine's group.
        scene.Build<IEntityFactory>().BuildEntityInGroup<MachineHudEntityDescriptor>(hud.GetInstanceID(), machine.GetInstanceID(), hud);
        BattleScene.Run(4);
        // The machine was placed at y = 40, so after four frames both the altitude label and the
        // altimeter prefab show "40".
        Assert.Equal("40", Shown(hud, "_altitudeLabel"));
        AltimeterHud altimeter = (AltimeterHud)BattleScene.Field(Engine<AltimeterHudEngine>(scene), "_altimeterHud");
        Assert.True(altimeter.gameObject.activeSelf);
        Assert.Equal("40", altimeter.speedText.text);
        SpeedometerHud speedometerHud = (SpeedometerHud)BattleScene.Field(Engine<SpeedometerEngine>(scene), "speedometerHud");
        Assert.True(speedometerHud.gameObject.activeSelf);

        machine.transform.position = new Vector3(3f, 40f, 0f);
        BattleScene.Run(10);
        SensorBase speedometer = machine.GetComponent<MachineInstrumentsImplementor>();
        // The mean speed is taken over 15 wheel-speed samples; moving the machine 3 m makes at
        // least the first sample positive.
        Assert.Equal(15, speedometer.GetWheelSpeeds().Length);
        Assert.True(speedometer.GetWheelSpeeds()[0] > 0f);
        Assert.Equal(speedometer.GetWheelSpeeds().Sum() / 15f, speedometer.GetSpeedDispatcher().value, 3);
        // The label shows the mean speed rounded to a whole number.
        Assert.Equal(Mathf.RoundToInt(speedometer.GetSpeedDispatcher().value).ToString(), Shown(hud, "_speedLabel"));
        Assert.Equal(Shown(hud, "_speedLabel"), speedometerHud.GetComponent<UILabel>().text);
    }

    [Fact]
    public void TheOwnedMachinesHeightIsMeasuredEveryThirdFrameAndHeldWhileItIsInactive()
    {
        GameObject machine = null, other = null;
        using BattleScene scene = new BattleScene(context => { GiveHudPrefabs(); machine = Machine(context, true, new Vector3(0f, 40f, 0f)); other = Machine(context, false, new Vector3(0f, 10f, 0f)); });
        IDispatcherBundle altimeter = machine.GetComponent<MachineInstrumentsImplementor>();
        // Runs up to three frames until the level reaches 0, so the next reading is known to come
        // on the third frame after this loop.
        for (int i = 0; i < 3 && altimeter.GetLevel() != 0; i++) BattleScene.Run(1);
        machine.transform.position = new Vector3(0f, 60f, 0f);
        BattleScene.Run(2);
        // Two frames after the move the reading still holds the old 40, and the third frame brings
        // 60.
        Assert.Equal(40f, altimeter.GetSpeedDispatcher().value);
        BattleScene.Run(1);
        Assert.Equal(60f, altimeter.GetSpeedDispatcher().value);

        machine.SetActive(false);
        machine.transform.position = Vector3.zero;
        BattleScene.Run(4);
        // With the machine inactive, the active dispatcher reports false and the reading stays at
        // 60 even though the machine was moved to height 0.
        Assert.False(altimeter.GetActiveDispatcher().value);
        Assert.Equal(60f, altimeter.GetSpeedDispatcher().value);

        // A machine whose body is gone is skipped, and the others are still measured.
        Object.Destroy(machine.GetComponent<Rigidbody>());
        other.transform.position = new Vector3(0f, 30f, 0f);
        BattleScene.Run(12);
        // Twelve frames span at least one reading, so the other machine reports its new 30 even
        // though the first machine has no body.
        Assert.Equal(30f, ((IDispatcherBundle)other.GetComponent<MachineInstrumentsImplementor>()).GetSpeedDispatcher().value);
    }
}
