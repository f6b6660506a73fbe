using Svelto.ECS;

/// <summary>
/// The taunt input of an AI machine.
/// </summary>
internal sealed class MachineTauntComponent : ITauntTriggerComponent
{
	readonly DispatchOnSet<bool> _trigger = new DispatchOnSet<bool>();

	public DispatchOnSet<bool> GetTauntTrigger()
	{
		return _trigger;
	}
}
