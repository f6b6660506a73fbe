/*
 * Drives the battle scoreboard presenter through a container and a GUI hierarchy made in code,
 * then reads its rows back label by label. Scoreboard wires the services, picks the arena or
 * deathmatch layout, builds a row template and grid, injects the layout and runs a few frames.
 * Clan data comes from a stub that answers at once or from a Photon answer queued beforehand.
 * Tests then feed broadcasts, stat updates, battle state and friend actions and check row order,
 * values, buttons and headers.
 */
using System.Collections.Generic;
using System.Linq;
using Simulation.Hardware.Weapons;
using SocialServiceLayer;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class BattleStatsPresenterTests
{
    // The battle's clan list answered at once, as a cached list would be (the Photon request answers a frame after the players).
    sealed class ClanCache : ServiceRequestFactoryImpl, IServiceHub, AnswerServices, IServiceRequestFactory
    {
        /// <summary>
        /// Answers with one clan, Wolves, for the player named ally, synchronously inside Execute
        /// rather than on a later frame.
        /// </summary>
        sealed class Clans : GetClansRequest
        {
            IServiceAnswer<ReadOnlyDictionary<string, ClanInfo>> _answer;
            public IServiceRequest SetAnswer(IServiceAnswer<ReadOnlyDictionary<string, ClanInfo>> answer) { _answer = answer; return this; }
            public void Execute() { _answer.succeed(new ReadOnlyDictionary<string, ClanInfo>(new Dictionary<string, ClanInfo> { { "ally", new ClanInfo("Wolves", "", ClanType.Closed, 1) } })); }
        }

        /// <summary>
        /// Only GetClansRequest is swapped for the stub; every other request type goes to the base
        /// factory unchanged.
        /// </summary>
        TRequest IServiceRequestFactory.Create<TRequest>() { return typeof(TRequest) == typeof(GetClansRequest) ? (TRequest)(object)new Clans() : Create<TRequest>(); }
        TRequest IServiceRequestFactory.Create<TRequest, TDependency>(TDependency dependency) { return Create<TRequest, TDependency>(dependency); }
    }

    /// <summary>
    /// Returns the presenter, its wired layout and the container, so tests can reach the services
    /// bound in it.
    /// </summary>
    static (BattleStatsPresenter, BattleStatsPlayerLayout, IoCContainer) Scoreboard(GuiScene scene, bool deathmatch, bool clansFromServer = false)
    {
        IoCContainer container = new IoCContainer();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        container.BindSelf<ColliderSet>();
        container.BindSelf<IPlayerIdentityMap>();
        container.BindSelf<BattleInfoService>();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.Bind<IGameObjectFactory>().AsInstance(scene);
        container.BindSelf<EventBroadcasterService>();
        container.Bind<MessageBrokerFactory>().AsInstance(new ViewFactory(new ContextSource(new LobbyAndSocialEventBindingContext())));
        // With clansFromServer the real hub is bound and the clan list must come from a queued
        // Photon answer; otherwise the stub answers it.
        if (clansFromServer) container.Bind<IServiceHub>().AsSingle<GameServiceHub>(); else container.Bind<IServiceHub>().AsSingle<ClanCache>();
        container.Bind<AnswerServices>().AsSingle<ClanCache>();
        container.BindSelf<BattleStatsPresenter>();
        BattleStatsPresenter presenter = container.Build<BattleStatsPresenter>();
        if (deathmatch) presenter.SetDeathmatchMode(); else presenter.SetBattleArenaMode();
        GameObject root = scene.Make("battle stats");
        // The row template is created inactive; Column and the friend tests look up these child
        // names, Name, Clan, Kill, BattleArenaObjectives and Friend, inside every grid row.
        GameObject template = scene.Make("row", root, false);
        foreach (string label in new[] { "Name", "Clan", "Kill", "BattleArenaObjectives" })
            scene.Add<UILabel>(label, template);
        scene.Add<UIButton>("Friend", template);
        BattleStatsPlayerLayout layout = scene.Wired<BattleStatsPlayerLayout>(root, "widgetTemplate", template, "grid", scene.Add<UIGrid>("grid", root), "okButton", scene.Add<UIButton>("ok", root),
            "battleArenaHeader", scene.Make("arena header", root), "pitHeader", scene.Make("pit header", root), "tdmHeader", scene.Make("tdm header", root), "gameEndedBanner", scene.Make("banner", root, false));
        // The layout is injected only after all its fields are set, and three frames pass before
        // any row is read.
        container.Inject(layout);
        GuiScene.Frames(3);
        return (presenter, layout, container);
    }

    static string[] Column(BattleStatsPlayerLayout layout, string label)
    {
        Transform grid = GuiScene.Get<UIGrid>(layout, "grid").transform;
        // Reads one label from each grid child in child order, so the array follows the rows as
        // displayed.
        return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).Find(label).GetComponent<UILabel>().text).ToArray();
    }

    [Fact]
    public void ScoreboardListsTheBattlesPlayersAndSortsThemByTheirLatestStats()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Battle(GuiScene.Player("me", 1, 0), GuiScene.Player("ally", 2, 0), GuiScene.Player("foe", 3, 1));
        (BattleStatsPresenter presenter, BattleStatsPlayerLayout layout, IoCContainer container) = Scoreboard(scene, false);
        ColliderSet colliders = container.Build<ColliderSet>();
        colliders.Assign(TargetType.Player, 11, 0);
        colliders.SetLock(11);
        EventBroadcasterService broadcaster = container.Build<EventBroadcasterService>();

        Assert.Equal(new[] { "ME", "ALLY", "FOE" }, Column(layout, "Name"));
        // Only ally has a clan in the stub, so its cell holds the formatted tag with Wolves and
        // the other two cells are empty.
        Assert.Equal(new[] { "", string.Format(StringLookup.Get(115459837), StringLookup.Get(115401198), "Wolves", StringLookup.Get(115400990)), "" }, Column(layout, "Clan"));
        Assert.True(GuiScene.Get<GameObject>(layout, "battleArenaHeader").activeSelf);
        broadcaster.Broadcast("ally", 12, false, true);
        broadcaster.Broadcast("foe", 13, false, false);
        broadcaster.Broadcast("me", 11, true, true);
        // The broadcasts pair names with the ids 11 to 13 used by OnStatUpdated below; after them
        // ally is listed ahead of me.
        Assert.Equal(new[] { "ALLY", "ME", "FOE" }, Column(layout, "Name"));
        presenter.OnStatUpdated(11, InGameStatId.Kill, 1, 1, false);
        presenter.OnStatUpdated(12, InGameStatId.Kill, 2, 2, false);
        presenter.OnStatUpdated(13, InGameStatId.Kill, 6, 6, true);
        presenter.OnStatUpdated(13, InGameStatId.Kill, 9, 3, false);
        // The two objective updates carry 2 and 3 in their fourth argument, and ally's expected
        // BattleArenaObjectives cell is their sum, 5.
        presenter.OnStatUpdated(12, InGameStatId.CapturePointBattleArenaMode, 9, 2, false);
        presenter.OnStatUpdated(12, InGameStatId.DestroyedProtoniumCubes, 50, 3, false);
        container.Build<BattleInfoService>().SetInBattle(true);
        // GetBackground runs after each SetInBattle, before the OK button and banner are checked.
        presenter.GetBackground();
        presenter.SortByStat(InGameStatId.Kill, false);

        Assert.Equal(new[] { "FOE", "ALLY", "ME" }, Column(layout, "Name"));
        Assert.Equal(new[] { "6", "2", "1" }, Column(layout, "Kill"));
        Assert.Equal("5", Column(layout, "BattleArenaObjectives")[1]);
        // The OK button stays disabled while the battle is running.
        Assert.False(GuiScene.Get<UIButton>(layout, "okButton").isEnabled);
        presenter.SortByStat(InGameStatId.Kill, true);
        Assert.Equal(new[] { "ME", "ALLY", "FOE" }, Column(layout, "Name"));
        Assert.True(presenter.IsInteractive());
        // IsInteractive gives true once and false on the very next call.
        Assert.False(presenter.IsInteractive());
        container.Build<BattleInfoService>().SetInBattle(false);
        presenter.GetBackground();
        // Once the battle is over the OK button is enabled and the game-ended banner, created
        // inactive, is shown.
        Assert.True(GuiScene.Get<UIButton>(layout, "okButton").isEnabled && GuiScene.Get<GameObject>(layout, "gameEndedBanner").activeSelf);
    }

    [Fact]
    public void FriendButtonsAcceptAPendingInviteInviteOthersAndRefuseThoseWhoDeclineInvites()
    {
        using GuiScene scene = new GuiScene();
        // ally has a pending invite, foe declines invites and pal has neither, giving three
        // different friend actions.
        ClientCache.Friends = new List<Friend> { new Friend("ally", "2", FriendInviteStatus.InvitePending) };
        FriendRecord foe = GuiScene.Player("foe", 3, 1);
        foe.DeclinesFriendInvites = true;
        GuiScene.Battle(GuiScene.Player("ally", 2, 0), foe, GuiScene.Player("pal", 4, 1));
        (BattleStatsPresenter presenter, BattleStatsPlayerLayout layout, _) = Scoreboard(scene, false);
        Transform grid = GuiScene.Get<UIGrid>(layout, "grid").transform;
        bool[] FriendButtons() { return Enumerable.Range(0, 3).Select(i => grid.GetChild(i).Find("Friend").GetComponent<UIButton>().isEnabled).ToArray(); }
        Assert.Equal(new[] { true, true, true }, FriendButtons());

        foreach (string name in new[] { "ally", "foe", "pal" })
            presenter.ProcessFriendAction(name);
        GuiScene.Frames(3);

        // Accepting ally's invite and inviting pal disable their buttons; foe's refusal leaves its
        // button enabled and no invite marked as sent.
        Assert.Equal(new[] { false, true, false }, FriendButtons());
        Assert.Equal((true, false, true), (presenter.FindPlayerByName("ally").IsFriend, presenter.FindPlayerByName("foe").InviteSent, presenter.FindPlayerByName("pal").InviteSent));
    }

    [Fact]
    public void DeathmatchScoreboardLoadsNoFriendsSoNoFriendButtonWorks()
    {
        using GuiScene scene = new GuiScene();
        // The friend list is set but empty, and the deathmatch board still leaves the only row's
        // Friend button disabled.
        ClientCache.Friends = new List<Friend>();
        GuiScene.Battle(GuiScene.Player("foe", 3, 1));
        (_, BattleStatsPlayerLayout layout, _) = Scoreboard(scene, true);

        Assert.False(GuiScene.Get<UIGrid>(layout, "grid").transform.GetChild(0).Find("Friend").GetComponent<UIButton>().isEnabled);
        Assert.True(GuiScene.Get<GameObject>(layout, "tdmHeader").activeSelf);
    }

    [Fact]
    public void ClansTheServerSendsAfterThePlayersStillTagTheirRows()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Battle(GuiScene.Player("ally", 2, 0));
        // Clearing the stored clan infos leaves the server's GetClans answer as the only clan
        // source.
        GuiScene.Set(typeof(BattleStateStore), "_clanInfos", null);
        BattleStatsPlayerLayout layout = null;
        var clans = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new Dictionary<string, string> { { "ally", "Wolves" } } } };
        // The scoreboard is built in the callback of the queued GetClans answer with the real
        // service hub, and its Clan cell must still show Wolves.
        ServerPhoton.Answer((byte)WebServicesOperationCode.GetClans, clans, () => layout = Scoreboard(scene, true, true).Item2);

        Assert.Equal(string.Format(StringLookup.Get(115459837), StringLookup.Get(115401198), "Wolves", StringLookup.Get(115400990)), Column(layout, "Clan")[0]);
    }
}
