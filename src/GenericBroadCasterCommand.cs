/*
 * Command that, when executed, sends the stored notification through a signal chain built from the
 * given transform. It uses a deep broadcast when the flag is set and a plain broadcast otherwise.
 */
using Svelto.Command.Dispatcher;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

public class GenericBroadCasterCommand : IDispatchableCommand
{
	public GenericBroadCasterCommand(Transform transform, INotification notification, bool deepBroadcast = false)
	{
		signalchain = new SignalChain(transform);
		
		this.notification = notification;

		this.deepBroadcast = deepBroadcast;
	}
	
	public void Execute()
	{
		if (deepBroadcast)
			signalchain.DeepBroadcast(notification);
		else
			signalchain.Broadcast(notification);
	}

	SignalChain signalchain;
	INotification notification;
	bool deepBroadcast;
}
