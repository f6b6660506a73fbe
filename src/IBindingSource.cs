/// <summary>
/// Returns a dictionary mapping Type keys to IFriendInviteHandler instances for callers.
/// </summary>
internal interface IBindingSource
{
  System.Collections.Generic.Dictionary<System.Type, IFriendInviteHandler> GetHandlers();
}
