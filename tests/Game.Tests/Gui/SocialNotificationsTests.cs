/*
 * Starts the program with HostStart, adding a notifications box to its scene through the setup
 * callback. It then checks the box's list label against ClientCache as the social server answers
 * and sends events. Each test scripts its answer before the start. In finally it removes the
 * answer and resets the static cache it filled, so the next start loads again.
 */
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Mothership.GUI.Social;
using SocialServiceLayer.Photon;
using UnityEngine;
using Xunit;

// The notifications boxes of the program's scene, filled from the social server's answers and events.
public class SocialNotificationsTests
{
    // A notifications box as the scene holds it: its type, its title and its list.
    static UILabel Box(GameObject scene, NotificationsBoxType type)
    {
        // The list label is returned, since it is what the assertions read.
        NotificationsBoxView box = new GameObject("box").AddComponent<NotificationsBoxView>();
        box.transform.SetParent(scene.transform);
        box.notificationsBoxType = type;
        ServerEngine.Serialize(box, "titleLabel", new GameObject("title").AddComponent<UILabel>());
        UILabel list = new GameObject("list").AddComponent<UILabel>();
        ServerEngine.Serialize(box, "notificationsLabel", list);
        return list;
    }

    /// <summary>
    /// Delivers the event straight to the peer's listener, then runs two frames of 0.02 seconds so
    /// the box can update before the check.
    /// </summary>
    static void Event(SocialEventCode code, Dictionary<byte, object> parameters)
    {
        ServerPhoton.Peer.Listener.OnEvent(new EventData { Code = (byte)code, Parameters = parameters });
        FrameLoop.Run(2, 0.02f);
    }

    [Fact]
    public void ClanInvitesFillTheCacheAndTheBoxAndACancelledOneLeavesBoth()
    {
        UILabel listed = null;
        // Each invite keeps the clan id under key 0 and the name under key 31, as the cache check
        // below reads them back.
        object[] invites = { new Hashtable { { (byte)0, "c1" }, { (byte)31, "Wolves" } }, new Hashtable { { (byte)0, "c2" }, { (byte)31, "Bears" } } };
        ServerPhoton.Peer.RegisterAnswer((byte)SocialOperationCode.GetClanInvites, new OperationResponse { Parameters = new Dictionary<byte, object> { { 42, invites } } });
        // Marks invites as not loaded, so the start requests them from the scripted answer instead
        // of keeping an earlier result.
        new ClanInvitesRequest().SetLoaded(false);
        try
        {
            using HostStart start = new HostStart(3, scene => listed = Box(scene, NotificationsBoxType.Clan));
            // The cache is keyed by clan name, in the order of the answer.
            Assert.Equal(new[] { "Wolves", "Bears" }, ClientCache.ItemsByKey.Keys);
            Assert.Equal("Wolves\nBears", listed.text);

            // The cancel event names the clan under key 31; both its cache entry and its line go.
            Event(SocialEventCode.ClanInviteCancelled, new Dictionary<byte, object> { { 31, "Wolves" } });
            Assert.Equal(("c2", "Bears"), ClientCache.ItemsByKey.Values.Select(h => (h.clanId, h.clanName)).Single());
            Assert.Equal("Bears", listed.text);
        }
        finally
        {
            ServerPhoton.Peer.RemoveAnswer((byte)SocialOperationCode.GetClanInvites);
            // Resets the loaded flag and the cache, so later starts begin without these invites.
            new ClanInvitesRequest().SetLoaded(false);
            ClientCache.ItemsByKey = null;
        }
    }

    [Fact]
    public void AnArrivingFriendInviteAndACommandsNotificationAreListedInTheFriendBox()
    {
        UILabel listed = null;
        // Answer 4 gives one accepted friend and an empty table list under 76, so the friend box
        // starts empty.
        ServerPhoton.Peer.RegisterAnswer(4, new OperationResponse { Parameters = new Dictionary<byte, object>
        {
            { 5, new[] { new Friend("kim", "1", FriendInviteStatus.Accepted) } }, { 76, new Hashtable[0] },
        } });
        try
        {
            using HostStart start = new HostStart(3, scene => listed = Box(scene, NotificationsBoxType.Friend));
            Assert.Equal("", listed.text);

            var status = new Hashtable { { StringLookup.iiz(115383458), true }, { StringLookup.iiz(115383535), 2 } };
            // The event carries the inviter's name and a status table; afterwards the box lists
            // only that inviter.
            Event(SocialEventCode.FriendInviteReceived, new Dictionary<byte, object> { { 1, "lee" }, { 75, "2" }, { 31, null }, { 2, true }, { 9, status } });
            Assert.Equal("lee", listed.text);

            // With no party, the party invite command notifies instead.
            Assert.True(start.Build<ConsoleRegistry>().RunCommand("115526354 Ann"));
            // The new notification line goes above the earlier invite.
            Assert.Equal("115526225\nlee", listed.text);
        }
        finally
        {
            ServerPhoton.Peer.RemoveAnswer(4);
            // Clears the friend list the start cached.
            ClientCache.Friends = null;
        }
    }
}
