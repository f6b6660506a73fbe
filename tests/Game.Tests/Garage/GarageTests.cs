using System;
using System.Collections.Generic;
using Building;
using Mothership.GUI;
using UnityEngine;
using Xunit;

// The garage through the program as host/ starts it, with its views in the scene; the server answers the CPU limits.
public class GarageTests
{
    static HostStart Garage(GuiScene scene, Action<GameObject> sceneObjects = null)
    {
        scene.Answer(WebServicesOperationCode.Rank, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.TopRank, 1000 }, { (byte)WebServicesParameterCode.Rank, 0 } });
        scene.Answer(WebServicesOperationCode.Capacity, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.DefaultCapacity, 2000u }, { (byte)WebServicesParameterCode.SecondCapacity, 1500u }, { (byte)WebServicesParameterCode.ThirdCapacity, 1500u } });
        new RankRequestImpl().Finish();
        return new HostStart(5, sceneObjects);
    }

    // The garage HUD's CPU gauge, whose presenter holds the CPU tracker from the start on.
    static UIProgressBar Gauge(GuiScene scene, GameObject context)
    {
        GameObject hud = scene.Make("hud", context);
        UIProgressBar current = scene.Add<UIProgressBar>("current", hud);
        scene.Wired<HUDCPUPowerGauge>(hud, "currentCpuSlider", current, "bayCpuSlider", scene.Add<UIProgressBar>("bay", hud), "megabotCurrentCpuSlider", scene.Add<UIProgressBar>("megabot", hud),
            "currentCpuLabel", scene.Add<UILabel>("label", hud), "megabotStyle", scene.Make("megabot", hud), "invalidStateStyle", scene.Make("invalid", hud), "megaBayStyle", scene.Make("mega bay", hud));
        return current;
    }

    static BlockData Cube(uint type, ItemType itemType, uint cpu, int x)
    {
        return new BlockData(new PersistentCubeData(new CubeTypeID(type), default(CubeCategory), null, itemType, 1f, 0f, cpu, 0, null)) { gridPosition = new Int3(x, 0, 0) };
    }

    [Fact]
    public void PlacedCubesAreFoundCountedValuedAndGaugedUntilRemovedOrReplacedByALoad()
    {
        using GuiScene scene = new GuiScene();
        UIProgressBar gauge = null;
        using HostStart start = Garage(scene, context => gauge = Gauge(scene, context));
        ItemCountTracker tracker = (ItemCountTracker)start.Build<PowerStateSource>();
        BlockGrid grid = start.Build<BlockGrid>();
        GameObject light = scene.Make("light");

        grid.PlaceCube(Cube(7, ItemType.Cosmetic, 30, 1), light);
        grid.PlaceCube(Cube(8, ItemType.Weapon, 500, 2), scene.Make("gun"));
        Assert.Equal(0.5f, gauge.value);
        Assert.Same(light, grid.GetCubeObjectAt(new Int3(1, 0, 0)));
        Assert.Equal(ItemType.Weapon, grid.GetCubeAt(new Int3(2, 0, 0)).GetPlacedBlock().GetCubeType().itemType);
        Assert.Equal(500u, start.Build<CubeValueTable>().GetCubeValue(new CubeTypeID(8)));
        Assert.Equal((530u, 30u, 500u), (tracker.BaseCount(), tracker.CosmeticCount(), tracker.TotalCount()));
        grid.RemoveCube(new Int3(2, 0, 0));
        Assert.Equal((null, 0u), (grid.GetCubeAt(new Int3(2, 0, 0)), tracker.TotalCount()));
        grid.LoadCubes(new[] { Cube(8, ItemType.Weapon, 100, 5) }, new[] { scene.Make("loaded") });
        Assert.Equal((null, 100u, 0u, 1), (grid.GetCubeAt(new Int3(1, 0, 0)), tracker.TotalCount(), tracker.CosmeticCount(), grid.GetBlocks().Count));
    }

    [Fact]
    public void TheRobotInfoViewBindsItselfAndShowsTheGaragesEmptyRobot()
    {
        using GuiScene scene = new GuiScene();
        HUDRobotInfoView info = null;
        GameObject garageNoRobot = null;
        using HostStart start = Garage(scene, context =>
        {
            GameObject hud = scene.Make("hud", context);
            garageNoRobot = scene.Make("garage", hud);
            info = scene.Wired<HUDRobotInfoView>(hud, "buildModeNoRobot", scene.Make("build", hud), "garageNoRobot", garageNoRobot, "garageWithRobot", scene.Make("garage robot", hud), "buildModeWithRobot", scene.Make("build robot", hud));
            info.gameObject.SetActive(false);
        });

        start.Build<IInputService>().NavigateToScreen(GuiScreens.Garage);
        GuiScene.Frames(3);
        Assert.True(info.gameObject.activeSelf && garageNoRobot.activeSelf);
    }

    [Fact]
    public void TheUploadScreenLoadsTheUploadsLeftSoAnUploadPassesBelowTheLimitAndIsRefusedAtIt()
    {
        string Refusal(uint count, uint limit)
        {
            using GuiScene scene = new GuiScene();
            scene.Answer(WebServicesOperationCode.RobotUploads, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.UploadCount, count }, { (byte)WebServicesParameterCode.UploadLimit, limit } });
            UIButton upload = null;
            UILabel error = null;
            using HostStart start = Garage(scene, context =>
            {
                upload = scene.Add<UIButton>("upload", context);
                error = scene.Add<UILabel>("error", upload.gameObject);
                scene.Wired<TriggerUploadView>(upload.gameObject, "uploadButton", upload, "errorLabel", error);
            });
            GuiScene.Frames(10);
            upload.OnClick();
            return error.text;
        }
        string Message(int key) { return StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(key)); }

        // Below the limit the next gate, the empty robot, refuses it.
        Assert.Equal(Message(115471973), Refusal(2, 3));
        Assert.Equal(Message(115472120), Refusal(3, 3));
    }

    [Fact]
    public void AChooseRobotSlotReachesThePreviewEngineWhichParksTheChosenMachineAndRendersItIntoTheSlot()
    {
        using GuiScene scene = new GuiScene();
        RobotDescriptionImplementor slot = null;
        using HostStart start = Garage(scene, context => slot = scene.Add<RobotDescriptionImplementor>("slot", context));
        Rigidbody body = scene.Add<Rigidbody>("machine");
        // The physics proxy stays on the ground, so the preview waits there for it.
        start.Build<IPlayerDirectory>().Register("bob", new BaseSlot { rigidbody = body, experienceObject = scene.Make("xp", null, false), renderers = new Svelto.DataStructures.FasterList<Renderer>(), physicsProxy = new PrefabHandle(null, scene.Add<Rigidbody>("proxy")) });

        slot.PlayerName.value = "bob";
        GuiScene.Frames(2);
        Assert.Equal((new Vector3(1000f, 1000f, 1000f), true), (body.position, body.isKinematic));
        Assert.NotNull(slot.RobotTexture.value);
    }
}
