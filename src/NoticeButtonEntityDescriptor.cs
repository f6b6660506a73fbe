using Svelto.ECS;

/// <summary>
/// The notice button's entity, as the button pressed engine reads it.
/// </summary>
internal sealed class NoticeButtonEntityDescriptor : GenericEntityDescriptor<ButtonEntityView>
{
}
