using Svelto.ECS;

/// <summary>
/// The taunt input of an AI machine.
/// </summary>
internal sealed class MachineTauntComponent : ITauntTriggerComponent
{
	readonly DispatchOnSet<bool> _trigger = new DispatchOnSet<bool>();

	public DispatchOnSet<bool> __naab4e5897ce3c475cd408fcd()
	{
		return _trigger;
	}
}
