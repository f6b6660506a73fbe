using Svelto.ECS;

/// <summary>
/// One of the views every HUD entity is built with.
/// </summary>
internal sealed class anh : EntityView
{
}
