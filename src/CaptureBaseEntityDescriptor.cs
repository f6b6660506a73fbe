using Svelto.ECS;

/// <summary>
/// A team's base as the base hint and the base progress widgets see it: how far it is captured,
/// whether it can be damaged, and its team.
/// </summary>
internal sealed class CaptureBaseEntityDescriptor : GenericEntityDescriptor<CaptureBaseView>
{
}
