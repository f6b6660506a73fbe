using UnityEngine;
using Svelto.UI.Comms.SignalChain;

/// <summary>
/// Chat message label. Receives the message parcels from the chain and displays them.
/// </summary>
[RequireComponent(typeof (UILabel))]
internal class ShowTextOnChatEvent : MonoBehaviour, IChainListener
{
    private UILabel _label;

    /// <summary>
    /// Only messages whose type equals this value are shown; the comparison is exact.
    /// </summary>
    public ChatEventMessage.ChatEventType eventType = ChatEventMessage.ChatEventType.ALL;

    public void Listen(object obj)
    {
        if (obj is ChatEventMessage)
        {
            ChatEventMessage message = (ChatEventMessage) obj;
            if (message.getMessageType() == eventType)
            {
                // The label is looked up on the first matching message; RequireComponent ensures
                // it exists.
                if (_label == null)
                {
                    _label = GetComponent<UILabel>();
                }
                _label.text = message.getMessage();
            }
        }
    }
}
