// Stand-in for the Svelto framework (Svelto.UI.Comms.SignalChain): the chain's listener and root markers. Written from the calls in src/.
namespace Svelto.UI.Comms.SignalChain
{
    /// <summary>A component that receives the signals sent along the chain it is part of.</summary>
    public interface IChainListener
    {
        void Listen(object message);
    }

    /// <summary>Marks the component whose transform is the top of a chain: bubbling signals stop there.</summary>
    public interface IChainRoot
    {
    }

    /// <summary>A signal that can be sent along a chain.</summary>
    public interface INotification
    {
    }
}
