/*
 * A lazily created singleton that forwards window-switch, intro and main-menu requests to the
 * MessageRelay inherited from SingletonBase<FeedMessageType>.
 */
using EventSystem;

sealed class MessageBroker : SingletonBase<FeedMessageType>
{
    static MessageBroker _instance;

    public static MessageBroker GetInstance()
    {
        if (_instance == null)
        {
            _instance = new MessageBroker();
        }

        return _instance;
    }

    public void Publish(ClientStore store)
    {
        MessageRelay.SwitchWindow(store);
    }
    
    public void ClearState()
    {
        MessageRelay.PlayIntro();
    }

    internal static void ResetInstance()
    {
        // Does nothing if no instance exists yet, and the existing instance is kept rather than
        // cleared.
        if (_instance != null) _instance.MessageRelay.PlayMainMenu();
    }
}
