using Svelto.ECS;

/// <summary>
/// The entity of the after-battle vote window, as the vote engine reads it.
/// </summary>
internal sealed class VotingAfterBattleMainWindowEntityDescriptor : GenericEntityDescriptor<VotingAfterBattleMainWindowEntityView>
{
}
