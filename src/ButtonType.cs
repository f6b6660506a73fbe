/// <summary>
/// Which dialogue or menu button was pressed.
/// </summary>
internal enum ButtonType
{
    Confirm,
    Cancel,
    QuitGame,
    ResumeGame
}
