using Svelto.ECS;

/// <summary>
/// Put on the after-battle vote window: the root builds it from
/// VotingAfterBattleMainWindowEntityDescriptor, with the object's implementors, under the object's
/// instance id.
/// </summary>
internal sealed class VotingAfterBattleMainWindowEntityDescriptorHolder : GenericEntityDescriptorHolder<VotingAfterBattleMainWindowEntityDescriptor>
{
}
