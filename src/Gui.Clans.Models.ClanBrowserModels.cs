/// <summary>
/// Shows or hides the confirmation dialog's GameObject on Show and Hide messages, ignores every
/// other message type, and needs SetDialogView called before any message arrives.
/// </summary>
sealed class ConfirmationDialogController
{
    Mothership.GUI.Clan.ConfirmationDialogView _confirmationDialog;

    public void HandleMessage(Robocraft.GUI.GenericComponentMessage message)
    {
        if (message.Message == Robocraft.GUI.MessageType.Show)
        {
            _confirmationDialog.gameObject.SetActive(true);
        }
        else if (message.Message == Robocraft.GUI.MessageType.Hide)
        {
            _confirmationDialog.gameObject.SetActive(false);
        }
    }

    public void SetDialogView(Mothership.GUI.Clan.ConfirmationDialogView confirmationDialog)
    {
        _confirmationDialog = confirmationDialog;
    }
}
