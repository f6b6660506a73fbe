/*
 * Legacy component that shows a ping message string of a given PingType.
 */
using Svelto.ES.Legacy;
using Simulation;

interface IPingMessageReceiver : IComponent
{

	void ShowPingMessage(string message, PingType pingType);

}
