using Svelto.ECS;

/// <summary>
/// An entity view its descriptor builds; no engine reads a component of it.
/// </summary>
internal sealed class RemoteWeaponTargetView : EntityView
{
}
