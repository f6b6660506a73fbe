using Svelto.ECS;

/// <summary>
/// Put on the notice button: the root builds it from NoticeButtonEntityDescriptor, with the
/// button's implementors, under the object's instance id.
/// </summary>
internal sealed class NoticeButtonEntityDescriptorHolder : GenericEntityDescriptorHolder<NoticeButtonEntityDescriptor>
{
}
