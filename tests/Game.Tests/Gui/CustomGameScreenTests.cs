using System.Collections.Generic;
using Mothership;
using Robocraft.GUI;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class CustomGameScreenTests
{
    [Fact]
    public void CustomGameScreenShowsTheRoomsSettingsToItsHostAndTheOptionsOfEachMode()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Login("guest");
        scene.Answer(WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, GuiScene.RoomOf("host", "GameTimeValue", "15") }, { (byte)WebServicesParameterCode.Result, 0 } });
        scene.Answer(WebServicesOperationCode.CustomGameChat, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, true } });
        IoCContainer container = new IoCContainer();
        container.Bind<NavigationService>().AsSingle<geq>();
        container.Bind<IInputService>().AsInstance((geq)container.Build<NavigationService>());
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.BindSelf<ILoadingIndicator>();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<sc>().AsInstance(new aiu(new fun(new ContextBindings())));
        container.BindSelf<EventObservable2>();
        container.Bind<RobotInfoObserver>().AsInstance(new RobotInfoObserver(container.Build<EventObservable2>()));
        container.BindSelf<GameModeCommandDispatcher>();
        container.Bind<fia>().AsInstance(new fia(container.Build<GameModeCommandDispatcher>()));
        container.BindSelf<drh>();
        container.BindSelf<CustomGameScreenPresenter>();
        GameObject root = scene.Make("custom game screen", null, false);
        CustomGameScreen screen = root.AddComponent<CustomGameScreen>();
        GameObject chat = scene.Make("chat", root, false);
        GuiScene.Set(screen, "scrollView", scene.Add<UIScrollView>("scroll", root));
        GuiScene.Set(screen, "optionsTable", scene.Add<UITable>("options", root));
        GuiScene.Set(screen, "chatDecoration", chat);
        Dictionary<string, UIProgressBar> bars = new Dictionary<string, UIProgressBar>();
        foreach (string option in new[] { "GameTimeValue", "CaptureEliminationTimeValue", "CaptureSegmentMemoryYesNo" })
        {
            GameObject slider = scene.Make(option, root, false);
            bars[option] = slider.AddComponent<UIProgressBar>();
            GuiScene.Set(slider.AddComponent<GenericSliderComponentView>(), "slider", bars[option]);
            slider.SetActive(true);
        }
        root.SetActive(true);
        container.Inject(screen);
        CustomGameScreenPresenter presenter = container.Build<CustomGameScreenPresenter>();
        GameModeCommandDispatcher modes = container.Build<GameModeCommandDispatcher>();
        bool[] Shown() { return new[] { bars["GameTimeValue"].gameObject.activeSelf, bars["CaptureEliminationTimeValue"].gameObject.activeSelf, bars["CaptureSegmentMemoryYesNo"].gameObject.activeSelf }; }

        presenter.GetBackground();
        GuiScene.Frames(5);
        Assert.Equal(0.4f, bars["GameTimeValue"].value, 4);
        Assert.True(chat.activeSelf);
        Assert.All(bars.Values, bar => Assert.False(bar.GetComponent<GenericSliderComponentView>().enabled));
        GameModeType mode = GameModeType.Pit;
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { false, false, false }, Shown());
        mode = GameModeType.SuddenDeath;
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { true, true, false }, Shown());
        mode = GameModeType.BattleArena;
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { true, false, true }, Shown());
        GuiScene.Login("host");
        presenter.GetBackground();
        GuiScene.Frames(5);
        Assert.All(bars.Values, bar => Assert.True(bar.GetComponent<GenericSliderComponentView>().enabled));
    }
}
