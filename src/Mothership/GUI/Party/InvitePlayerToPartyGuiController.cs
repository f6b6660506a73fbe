namespace Mothership.GUI.Party
{
    /// <summary>
    /// Drives the invite-to-party screen: its view and the handlers of the player list rows and
    /// of the party member rows.
    /// </summary>
    internal sealed class InvitePlayerToPartyGuiController
    {
        InvitePlayerToPartyGuiView _view;
        PlayerEntryViewHandler _playerEntries;
        PartyMemberEntryViewHandler _partyMemberEntries;

        public void OnViewInstantiated(InvitePlayerToPartyGuiView view)
        {
            _view = view;
        }

        public void InitializePlayerLists(PlayerEntryViewHandler playerEntries, PartyMemberEntryViewHandler partyMemberEntries)
        {
            _playerEntries = playerEntries;
            _partyMemberEntries = partyMemberEntries;
        }
    }
}
