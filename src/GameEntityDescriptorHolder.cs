using Svelto.ECS;

/// <summary>
/// Put on a scene object, such as a weapon, that is built from GameEntityDescriptor: the root
/// builds it with the object's implementors, under the object's instance id.
/// </summary>
internal sealed class GameEntityDescriptorHolder : GenericEntityDescriptorHolder<GameEntityDescriptor>
{
}
