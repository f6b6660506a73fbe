using Svelto.ECS;

/// <summary>
/// Set whenever the machine's taunt input is given; the value tells whether it is initialised.
/// </summary>
internal interface ITauntTriggerComponent
{
    DispatchOnSet<bool> GetTauntTrigger();
}
