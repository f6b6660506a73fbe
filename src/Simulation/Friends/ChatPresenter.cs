/*
 * An empty sealed class with no fields, methods or behaviour.
 */
namespace Simulation.Friends
{
	internal sealed class ChatPresenter
	{
	}
}
