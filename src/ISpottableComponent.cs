using Svelto.ECS;

/// <summary>
/// Whether a machine can be spotted at all.
/// </summary>
internal interface ISpottableComponent
{
    DispatchOnSet<bool> GetSpottable();
}
