using System.Collections.Generic;
using Building;
using Mothership.GUI;
using Svelto.Context;
using Svelto.IoC;
using Svelto.IoC.Extensions.Context;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class GarageTests
{
    // The garage's part of the program's bindings (BaseInstaller's, then GameInstaller's), in a
    // container tied to the context's notifier; the server answers the CPU limits.
    static IContainer Garage(GuiScene scene, ContextNotifier notifier)
    {
        scene.Answer(WebServicesOperationCode.Rank, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.TopRank, 1000 }, { (byte)WebServicesParameterCode.Rank, 0 } });
        scene.Answer(WebServicesOperationCode.Capacity, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.DefaultCapacity, 2000u }, { (byte)WebServicesParameterCode.SecondCapacity, 1500u }, { (byte)WebServicesParameterCode.ThirdCapacity, 1500u } });
        IContainer container = new ContextContainer(notifier);
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<CubeValueTable>().AsSingle<gvt>();
        container.BindSelf<FrameTicker>();
        container.BindSelf<EventDispatcher>();
        container.BindSelf<ILoadingIndicator>();
        container.BindSelf<EventBus>();
        container.BindSelf<BlockGrid>();
        container.Bind<PowerStateSource>().AsSingle<ItemCountTracker>();
        container.Bind<ahl>().AsInstance(container.Build<BlockGrid>());
        container.BindSelf<we>();
        return container;
    }

    static BlockData Cube(uint type, ItemType itemType, uint cpu, int x)
    {
        return new BlockData(new PersistentCubeData(new CubeTypeID(type), default(CubeCategory), null, itemType, 1f, 0f, cpu, 0, null)) { gridPosition = new Int3(x, 0, 0) };
    }

    [Fact]
    public void PlacedCubesAreFoundCountedAndValuedUntilRemovedOrReplacedByALoad()
    {
        using GuiScene scene = new GuiScene();
        ContextNotifier notifier = new ContextNotifier();
        IContainer container = Garage(scene, notifier);
        ItemCountTracker tracker = (ItemCountTracker)container.Build<PowerStateSource>();
        notifier.NotifyFrameworkInitialized();
        GuiScene.Frames(5);
        BlockGrid grid = container.Build<BlockGrid>();
        GameObject light = scene.Make("light");

        grid.PlaceCube(Cube(7, ItemType.Cosmetic, 30, 1), light);
        grid.PlaceCube(Cube(8, ItemType.Weapon, 100, 2), scene.Make("gun"));
        Assert.Same(light, grid.__n26fbce22169761884facb38a(new Int3(1, 0, 0)));
        Assert.Equal(ItemType.Weapon, grid.GetCubeAt(new Int3(2, 0, 0)).yet().GetCubeType().binr);
        Assert.Equal(100u, container.Build<CubeValueTable>().__n1aa2c68ba7119a050bc65e46(new CubeTypeID(8)));
        Assert.Equal((130u, 30u, 100u, 1000u), (tracker.BaseCount(), tracker.CosmeticCount(), tracker.TotalCount(), tracker.StatsCapacity()));
        grid.RemoveCube(new Int3(2, 0, 0));
        Assert.Equal((null, 0u), (grid.GetCubeAt(new Int3(2, 0, 0)), tracker.TotalCount()));
        grid.LoadCubes(new[] { Cube(8, ItemType.Weapon, 100, 5) }, new[] { scene.Make("loaded") });
        Assert.Equal((null, 100u, 0u, 1), (grid.GetCubeAt(new Int3(1, 0, 0)), tracker.TotalCount(), tracker.CosmeticCount(), grid.GetBlocks().Count));
        new RankRequestImpl().Finish();
    }

    [Fact]
    public void TheCpuGaugeAndRobotInfoViewsBindThemselvesAndFollowTheRobot()
    {
        using GuiScene scene = new GuiScene();
        ContextNotifier notifier = new ContextNotifier();
        IContainer container = Garage(scene, notifier);
        container.BindSelf<CpuGaugePresenter>();
        container.Bind<NavigationService>().AsSingle<geq>();
        container.Bind<IInputService>().AsInstance((geq)container.Build<NavigationService>());
        container.BindSelf<EventObservable2>();
        container.Bind<RobotInfoObserver>().AsInstance(new RobotInfoObserver(container.Build<EventObservable2>()));
        container.BindSelf<RobotInfoPresenter>();
        GameObject hud = scene.Make("hud");
        UIProgressBar current = scene.Add<UIProgressBar>("current", hud);
        HUDCPUPowerGauge gauge = scene.Wired<HUDCPUPowerGauge>(hud, "currentCpuSlider", current, "bayCpuSlider", scene.Add<UIProgressBar>("bay", hud), "megabotCurrentCpuSlider", scene.Add<UIProgressBar>("megabot", hud),
            "currentCpuLabel", scene.Add<UILabel>("label", hud), "megabotStyle", scene.Make("megabot", hud), "invalidStateStyle", scene.Make("invalid", hud), "megaBayStyle", scene.Make("mega bay", hud));
        GameObject garageNoRobot = scene.Make("garage", hud);
        HUDRobotInfoView info = scene.Wired<HUDRobotInfoView>(hud, "buildModeNoRobot", scene.Make("build", hud), "garageNoRobot", garageNoRobot, "garageWithRobot", scene.Make("garage robot", hud), "buildModeWithRobot", scene.Make("build robot", hud));
        info.gameObject.SetActive(false);
        container.Inject(gauge);
        container.Inject(info);
        notifier.NotifyFrameworkInitialized();
        GuiScene.Frames(5);

        container.Build<BlockGrid>().PlaceCube(Cube(8, ItemType.Weapon, 500, 1), scene.Make("gun"));
        Assert.Equal(0.5f, current.value);
        container.Build<IInputService>().__n46c26797cb1a8bf6a1d46024(GuiScreens.Garage);
        GuiScene.Frames(3);
        Assert.True(info.gameObject.activeSelf && garageNoRobot.activeSelf);
        new RankRequestImpl().Finish();
    }

    [Fact]
    public void TheUploadScreenLoadsTheUploadsLeftSoAnUploadPassesBelowTheLimitAndIsRefusedAtIt()
    {
        string Refusal(uint count, uint limit)
        {
            using GuiScene scene = new GuiScene();
            IContainer container = Garage(scene, new ContextNotifier());
            container.BindSelf<NetworkEvents>();
            container.Bind<ejy>().AsInstance(new ejy(container.Build<EventBus>()));
            container.BindSelf<aau>();
            container.BindSelf<RobotUploadPresenter>();
            scene.Answer(WebServicesOperationCode.RobotUploads, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.UploadCount, count }, { (byte)WebServicesParameterCode.UploadLimit, limit } });
            UIButton upload = scene.Add<UIButton>("upload");
            UILabel error = scene.Add<UILabel>("error", upload.gameObject);
            container.Inject(scene.Wired<TriggerUploadView>(upload.gameObject, "uploadButton", upload, "errorLabel", error));
            GuiScene.Frames(10);
            upload.OnClick();
            new RankRequestImpl().Finish();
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
        IoCContainer container = new IoCContainer();
        container.BindSelf<IPlayerDirectory>();
        container.BindSelf<PreviewCameraController>();
        scene.Root.AddEngine(container.Inject(new MachinePreviewEngine(new FrameworkEventBus())));
        Rigidbody body = scene.Add<Rigidbody>("machine");
        // The physics proxy stays on the ground, so the preview waits there for it.
        container.Build<IPlayerDirectory>().Register("bob", new BaseSlot { rigidbody = body, experienceObject = scene.Make("xp", null, false), atcm = new Svelto.DataStructures.FasterList<Renderer>(), physicsProxy = new PrefabHandle(null, scene.Add<Rigidbody>("proxy")) });
        RobotDescriptionImplementor slot = scene.Add<RobotDescriptionImplementor>("slot");
        scene.Root.GenerateEntityFactory().BuildEntity(slot.gameObject.GetInstanceID(), slot.RetrieveDescriptor(), slot.gameObject.GetComponents<MonoBehaviour>());
        GuiScene.Frames();

        slot.PlayerName.value = "bob";
        GuiScene.Frames(2);
        Assert.Equal((new Vector3(1000f, 1000f, 1000f), true), (body.position, body.isKinematic));
        Assert.NotNull(slot.RobotTexture.value);
    }
}
