/*
 * Checks the signal chain helpers: a broadcaster command reaching IChainListener components under
 * a transform, a label that shows chat event text, and chat texts with a colour prefix.
 */
using System.Collections.Generic;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;
using Xunit;

public class ServerChatTests
{
    /// <summary>
    /// Empty notification used only as the broadcast payload.
    /// </summary>
    sealed class Note : INotification
    {
    }

    sealed class Heard : MonoBehaviour, IChainListener
    {
        public readonly List<object> heard = new List<object>();

        public void Listen(object message)
        {
            heard.Add(message);
        }
    }

    [Fact]
    public void BroadcasterCommandReachesInactiveListenersOnlyWhenDeep()
    {
        var root = new GameObject("root");
        var child = new GameObject("hidden");
        child.transform.SetParent(root.transform);
        var listener = child.AddComponent<Heard>();
        // Deactivated after the listener is added, so only a deep broadcast reaches it.
        child.SetActive(false);
        var note = new Note();
        try
        {
            new GenericBroadCasterCommand(root.transform, note).Execute();
            Assert.Empty(listener.heard);
            new GenericBroadCasterCommand(root.transform, note, true).Execute();
            // The listener receives the very same note, exactly once.
            Assert.Same(note, Assert.Single(listener.heard));
        }
        finally
        {
            // Destroying the root also destroys its hidden child.
            Object.Destroy(root);
        }
    }

    [Fact]
    public void ChatEventsOfTheWatchedTypeShowTheirTextOnTheLabel()
    {
        var root = new GameObject("chat");
        var label = root.AddComponent<UILabel>();
        root.AddComponent<ShowTextOnChatEvent>();
        try
        {
            var chain = new SignalChain(root.transform);
            chain.Broadcast(new ChatEventMessage(ChatEventMessage.ChatEventType.ALL, "hello"));
            // A message that is not a chat event leaves the label on the last chat text.
            chain.Broadcast("not a chat event");
            Assert.Equal("hello", label.text);
        }
        finally
        {
            Object.Destroy(root);
        }
    }

    [Fact]
    public void ColouredChatTextsPrefixTheirColourCode()
    {
        // Each prefix is a bracketed hex colour: red for ColouredChatText, green for
        // ColouredChatText2.
        Assert.Equal("[FF0000]alert", new ColouredChatText("alert").ToString());
        Assert.Equal("[00FF00]done", new ColouredChatText2("done").ToString());
    }
}
