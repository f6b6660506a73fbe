using UnityEngine;

namespace Mothership.GUI.Party
{
    /// <summary>
    /// The invite-to-party screen: its send button, name field, player list and the list's row
    /// and header templates, and the controller driving it.
    /// </summary>
    internal sealed class InvitePlayerToPartyGuiView : MonoBehaviour
    {
        public GameObject sendInviteButton;
        public GameObject playerNameTextField;
        public GameObject playerListContainer;
        public GameObject playerListItemTemplate;
        public GameObject playerListHeaderTemplate;

        InvitePlayerToPartyGuiController _controller;

        public void SetController(InvitePlayerToPartyGuiController controller)
        {
            _controller = controller;
        }
    }
}
