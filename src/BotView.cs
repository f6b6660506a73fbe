/*
 * Entity view pairing a bot's score provider with its bot id data component.
 */
using Simulation.SinglePlayer;
using Svelto.ECS;

internal sealed class BotView : EntityView
{
	public IScoreProvider Bot;

	public IAIBotIdDataComponent BotIdData;
}
