/*
 * Base for chat events: subclasses return a ChatEventCode, which EventCode narrows to a byte and
 * exposes as an int.
 */
using ChatServiceLayer.Photon;

internal abstract class ChatEventBase : EventCodeBase
{
	public override int EventCode
	{
		get
		{
			return (byte)GetEventCode();
		}
	}

	public abstract ChatEventCode GetEventCode();

	protected ChatEventBase()
	{
	}
}
