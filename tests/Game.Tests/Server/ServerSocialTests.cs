/*
 * Runs the social-data command against canned answers for the social update and the clan-invite
 * reload. After enough frames it checks what was sent, the invite headers published and the
 * messages posted, for different invite counts.
 */
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ServerSocialTests
{
    /// <summary>
    /// With no pending invites three messages are expected, ending in AllInvitationsDealtWith; with
    /// two, only DataNeedsRefreshing.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { "DataNeedsRefreshing", "SingleTabOnTopBackClicked", "AllInvitationsDealtWith" })]
    [InlineData(2, new[] { "DataNeedsRefreshing" })]
    public void SocialDataIsSentThenTheInvitesReloadedAndPublished(int invites, string[] messages)
    {
        var container = new IoCContainer();
        container.BindSelf<SocialService>();
        container.BindSelf<ILoadingIndicator>();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<AnswerServices>().AsSingle<AnswerServicesImpl>();
        var posted = new List<string>();
        HeaderList published = null;
        container.Build<SocialService>().messagePosted += m => posted.Add(m.messageDispatched.ToString());
        container.Build<SocialService>().dataPosted += d => published = d;
                PhotonPeer peer = ServerPhoton.Peer;
        // The invite reload answers with as many clan entries as the case asks for, each a
        // hashtable holding a name under key 31.
        peer.RegisterAnswer((byte)SocialServiceLayer.Photon.SocialOperationCode.GetClanInvites,
            new OperationResponse { Parameters = new Dictionary<byte, object> { { (byte)SocialServiceLayer.Photon.SocialParameterCode.Clans, Enumerable.Range(0, invites).Select(i => (object)new Hashtable { { (byte)31, "c" + i } }).ToArray() } } });
        try
        {
            // The command is injected with a rejected invite for "Wolves", which is expected under
            // sent key 31; five frames let the update and the reload finish.
            ServerPhoton.Answer((byte)WebServicesOperationCode.SocialUpdate, new Dictionary<byte, object>(),
                () => new CommandFactory(container).Build<LoadSocialDataCommand>().Inject(new RejectClanInviteDependency("c1", "Wolves")).Execute());
            FrameLoop.Run(5, 0.02f);
            Assert.Equal("Wolves", ServerPhoton.Sent[31]);
            Assert.Equal(invites, published.headers.Length);
            Assert.Equal(messages, posted);
        }
        finally
        {
            // Removes the registered answer and resets the invite-loaded flag and the item cache
            // so the next case starts fresh.
            peer.RemoveAnswer((byte)SocialServiceLayer.Photon.SocialOperationCode.GetClanInvites);
            new ClanInvitesRequest().SetLoaded(false);
            ClientCache.ItemsByKey = null;
        }
    }
}
