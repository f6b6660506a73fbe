using Svelto.ECS;

/// <summary>
/// Put on a team base's object in the scene: the root builds its CaptureBaseEntityDescriptor with
/// the object's implementors.
/// </summary>
internal sealed class CaptureBaseEntityDescriptorHolder : GenericEntityDescriptorHolder<CaptureBaseEntityDescriptor>
{
}
