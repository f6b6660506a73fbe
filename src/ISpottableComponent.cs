using Svelto.ECS;

/// <summary>
/// Whether a machine can be spotted at all.
/// </summary>
internal interface ISpottableComponent
{
    DispatchOnSet<bool> __n27eaa3f601a9ffb14855d550();
}
