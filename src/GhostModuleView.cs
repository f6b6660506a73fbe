using Svelto.ECS;

/// <summary>
/// A ghost (cloaking) module.
/// </summary>
internal sealed class GhostModuleView : EntityView
{
	public IGhostVisibilityComponent visibilityComponent;
}
