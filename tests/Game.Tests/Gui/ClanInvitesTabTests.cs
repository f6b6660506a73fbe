/*
 * Wires a clan invites tab to a view under a recording chain root, then checks when the tab
 * reloads and what accepting an invite does. Photon answers are queued per operation code; reloads
 * are counted from the RefreshData messages the view hands to an added component, and outcomes
 * from the accepted clan name and the social messages heard at the root.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Robocraft.GUI;
using SocialServiceLayer.Photon;
using Svelto.Command;
using Svelto.IoC;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;
using Xunit;

public class ClanInvitesTabTests
{
    sealed class ClanScreen : MonoBehaviour, IChainRoot, IChainListener
    {
        /// <summary>
        /// Collects the type of each social message that climbs the chain to this root.
        /// </summary>
        public readonly List<SocialMessageType> heard = new List<SocialMessageType>();
        public void Listen(object message) { if (message is SocialMessage social) heard.Add(social.messageDispatched); }
    }

    sealed class Refreshes : IComponentEditor
    {
        public int count;
        public ComponentView GetCurrentItem() { return null; }
        public string GetCurrentName() { return ""; }
        public void SetCurrentName(string name) { }
        public void SetHandler(CubeData data) { }
        public void SetCurrentItem(ComponentView item) { }
        public void ResetSelection() { }
        public void Refresh() { }
        /// <summary>
        /// Counts only RefreshData messages, which is how the test sees each reload of the view.
        /// </summary>
        public void HandleMessage(GenericComponentMessage message) { if (message.Message == MessageType.RefreshData) count++; }
    }

    [Fact]
    public void InvitesTabReloadsOnItsOwnRefreshAndJoinsTheClanWhoseInviteIsAccepted()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<AnswerServices>().AsSingle<AnswerServicesImpl>();
        container.BindSelf<ViewInjector>();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.Bind<MessageBrokerFactory>().AsInstance(new ViewFactory(new ContextSource(new LobbyAndSocialEventBindingContext())));
        ClanScreen screen = scene.Add<ClanScreen>("clan screen");
        ClanInvitesView view = scene.Add<ClanInvitesView>("invites", screen.gameObject);
        Refreshes refreshes = new Refreshes();
        view.AddComponent(refreshes);
        // Inject, subscribe, then bind the view, all before OnContainerReady starts the first
        // load.
        JoinGroupTabComponent tab = container.Inject(new JoinGroupTabComponent());
        tab.SetupSubscriptions();
        tab.BindView(view);
        object joined = null;
        // Records the clan name the accept request carries and answers with an empty response.
        scene.Answer((byte)SocialOperationCode.AcceptClanInvite, request => { joined = request.Parameters[(byte)SocialParameterCode.ClanName]; return new OperationResponse(); });

        tab.OnContainerReady(container);
        GuiScene.Frames(5);
        Assert.Equal(1, refreshes.count);
        // A refresh naming another section is ignored; only the next one, naming the tab's own
        // section through StringLookup, reloads, so the count goes from 1 to 2 rather than 3.
        tab.HandleSocialMessage(new SocialMessage(SocialMessageType.DataNeedsRefreshing, "another section"));
        // The invites answer, an empty clan list, is queued before the reload that requests it.
        scene.Answer((byte)SocialOperationCode.GetClanInvites, request => new OperationResponse { Parameters = new Dictionary<byte, object> { { (byte)SocialParameterCode.Clans, new object[0] } } });
        tab.HandleSocialMessage(new SocialMessage(SocialMessageType.DataNeedsRefreshing, StringLookup.Get(115351337)));
        GuiScene.Frames(5);
        Assert.Equal(2, refreshes.count);
        // An Accept click for Wolves must send AcceptClanInvite with that name and raise
        // ClanJoined once at the screen.
        tab.HandleGenericMessage(new GenericComponentMessage(MessageType.ButtonWithinListClicked, "", StringLookup.Get(115351369),
            new JoinClanInviteListItem.JoinClanInviteViewData("7", "Wolves", JoinClanInviteListItem.JoinClanInviteOptionType.Accept)));
        GuiScene.Frames(3);
        Assert.Equal("Wolves", joined);
        Assert.Equal(new[] { SocialMessageType.ClanJoined }, screen.heard);
    }
}
