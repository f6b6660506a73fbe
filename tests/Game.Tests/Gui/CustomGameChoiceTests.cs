/*
 * Tests the custom-game choice UI: the data source listing game modes that have maps, and the mode
 * and map-visibility popup views, each run in a GuiScene with canned web-service replies. Chain
 * sits at the screen root and records every GameModeChoiceMessage sent up to it, so a test can see
 * what a popup reports. AnswerAllowedMaps registers one allowed-maps reply shared by two tests.
 * The popup tests build their view under an inactive object, set its private fields, activate it
 * and only then inject its dependencies.
 */
using System.Collections.Generic;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;
using Xunit;

public class CustomGameChoiceTests
{
    /// <summary>
    /// Acts as the root and listener that the filter views send messages to; messages of any other
    /// type are ignored.
    /// </summary>
    sealed class Chain : MonoBehaviour, IChainRoot, IChainListener
    {
        public readonly List<string> heard = new List<string>();
        public void Listen(object message)
        {
            // Each record is the type and payload joined by a space, e.g. "GameModeSelected
            // TeamDeathmatch", which is the form the tests search for.
            if (message is GameModeChoiceMessage choice) heard.Add(choice.GetMessageType() + " " + choice.GetPayload());
        }
    }

    /// <summary>
    /// BattleArena gets one map, Pit an empty list and TeamDeathmatch two; map name strings are
    /// left empty.
    /// </summary>
    static void AnswerAllowedMaps(GuiScene scene)
    {
        scene.Answer(WebServicesOperationCode.AllowedMaps, new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.AllowedMaps, new Dictionary<int, string[]> { { (int)GameModeType.BattleArena, new[] { "m1" } }, { (int)GameModeType.Pit, new string[0] }, { (int)GameModeType.TeamDeathmatch, new[] { "m2", "m3" } } } },
            { (byte)WebServicesParameterCode.MapNameStrings, new Dictionary<string, string>() },
        });
    }

    [Fact]
    public void CustomModeSourceListsTheModesWithMapsOrReportsTheFailure()
    {
        using GuiScene scene = new GuiScene();
        CustomModeDataSource source = new CustomModeDataSource(new ServiceRequestFactoryImpl());
        List<string> log = new List<string>();
        source.AddDataChangedListener(() => log.Add("changed"));

        // No allowed-maps reply exists yet, so this first load reports failure, and the
        // data-changed listener still fires after it.
        source.LoadItems(() => log.Add("loaded"), failure => log.Add("failed"));
        GuiScene.Frames(3);
        AnswerAllowedMaps(scene);
        // With the reply registered, the second load succeeds, logging "loaded" followed by
        // another "changed".
        source.LoadItems(() => log.Add("loaded"), failure => log.Add("failed"));
        GuiScene.Frames(3);

        Assert.Equal(new[] { "failed", "changed", "loaded", "changed" }, log);
        // GetCount(0) is 2 because only BattleArena and TeamDeathmatch have maps; Pit's empty list
        // keeps it out.
        Assert.Equal((2, 0), (source.GetCount(0), source.GetCount(1)));
        // Reading one index past the last mode gives the default GameModeType instead of throwing.
        Assert.Equal((GameModeType.BattleArena, GameModeType.TeamDeathmatch, default(GameModeType)), (source.GetValue<GameModeType>(0, 0), source.GetValue<GameModeType>(1, 0), source.GetValue<GameModeType>(2, 0)));
    }

    [Fact]
    public void GameModePopupListsTheModesSelectsTheRoomsModeAndLetsOnlyTheHostChoose()
    {
        using GuiScene scene = new GuiScene();
        // The login name decides who may choose: only a leader-changed message naming exactly
        // "host" re-enables the controls below.
        GuiScene.Login("host");
        AnswerAllowedMaps(scene);
        // The room's GameModeType is TeamDeathmatch, which the popup must select once it has
        // loaded.
        scene.Answer(WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, GuiScene.Room("GameModeType", "TeamDeathmatch") }, { (byte)WebServicesParameterCode.Result, 0 } });
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.BindSelf<GameModeCommandDispatcher>();
        container.BindSelf<GameModeChoiceController>();
        List<GameModeType> dispatched = new List<GameModeType>();
        // The expected list shows one dispatch when the room's mode is applied and one more when
        // the mode changes to BattleArena.
        container.Build<GameModeCommandDispatcher>().Notify += (ref GameModeType mode) => dispatched.Add(mode);
        Chain chain = scene.Add<Chain>("custom game screen");
        UIButton button = scene.Add<UIButton>("buttons", chain.gameObject);
        // Created inactive so the view's fields are in place before it wakes; it is activated a
        // few lines below.
        GameObject filter = scene.Make("mode filter", chain.gameObject, false);
        UIPopupList popup = filter.AddComponent<UIPopupList>();
        GameModeChoiceFilterView view = filter.AddComponent<GameModeChoiceFilterView>();
        GuiScene.Set(view, "_popupListLabel", scene.Add<UILabel>("label", filter));
        GuiScene.Set(view, "TargetWithButtonsToDisable", button.gameObject);
        filter.SetActive(true);
        container.Inject(view);

        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.PopulateGameModesOnLoad, null));
        GuiScene.Frames(5);
        // Items are mode keys, and only modes with at least one allowed map appear.
        Assert.Equal(new[] { "mode_battleArena", "mode_teamDeathmatch" }, popup.items);
        Assert.Equal("mode_teamDeathmatch", view.popupListLabel.text);
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.GameModeChanged, "BattleArena"));
        Assert.Equal("mode_battleArena", view.popupListLabel.text);
        Assert.Equal(new[] { GameModeType.TeamDeathmatch, GameModeType.BattleArena }, dispatched);
        // Setting the value as a user would makes the view send GameModeSelected up to the chain
        // root.
        popup.value = "mode_teamDeathmatch";
        Assert.Contains("GameModeSelected TeamDeathmatch", chain.heard);
        // "Host" differs from the logged-in "host" only in case, and it still disables both the
        // popup and the linked button.
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.SessionLeaderChanged, "Host"));
        Assert.Equal((false, false), (popup.enabled, button.isEnabled));
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.SessionLeaderChanged, "host"));
        Assert.Equal((true, true), (popup.enabled, button.isEnabled));
    }

    [Fact]
    public void MapVisibilityPopupLabelsEachVisibilityForTheSpecifiedUserAndSelectsTheRoomsSetting()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Login("host");
        // The room's visibility setting, stored under a lookup-named key, is "Poor", which becomes
        // the initial selection.
        scene.Answer(WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, GuiScene.Room(StringLookup.iiz(115372753), "Poor") }, { (byte)WebServicesParameterCode.Result, 0 } });
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.BindSelf<MapVisibilityPresenter>();
        Chain chain = scene.Add<Chain>("custom game screen");
        GameObject filter = scene.Make("visibility filter", chain.gameObject, false);
        UIPopupList popup = filter.AddComponent<UIPopupList>();
        MapVisibilityChoiceFilterView view = filter.AddComponent<MapVisibilityChoiceFilterView>();
        GuiScene.Set(view, "_popupListLabel", scene.Add<UILabel>("label", filter));
        filter.SetActive(true);
        container.Inject(view);
        // Expected labels are a lookup prefix plus the visibility name; the second prefix also
        // carries a map name.
        string generic = StringLookup.iiz(115372591), canyons = StringLookup.iiz(115392429) + "Breton Canyons";

        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.PopulateGameModesOnLoad, null));
        GuiScene.Frames(5);
        Assert.Equal(new[] { generic + "Good", generic + "Poor", generic + "VeryPoor" }, popup.items);
        Assert.Equal(generic + "Poor", view.popupListLabel.text);
        // Naming a specified user reloads the labels, and after five frames each one uses the
        // second prefix.
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.SetSpecifiedUser, "gomorrah"));
        GuiScene.Frames(5);
        Assert.Equal((canyons + "Good", canyons + "Poor"), (popup.items[0], view.popupListLabel.text));
        // A GameModeSelected message with a visibility name moves the label without a user click.
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.GameModeSelected, "VeryPoor"));
        Assert.Equal(canyons + "VeryPoor", view.popupListLabel.text);
        // Choosing the first item reports "MapChoiceSelected Good" to the chain root.
        popup.value = popup.items[0];
        Assert.Contains("MapChoiceSelected Good", chain.heard);
        view.Listen(new GameModeChoiceMessage(GameModeChoiceMessage.MessageType.DisableDropdownAvailabiltyForUser, "guest"));
        Assert.False(popup.enabled);
    }
}
