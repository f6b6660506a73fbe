using UnityEngine;

/// <summary>
/// The error dialogue: shows the texts of an ErrorDialogData and runs its actions from the two
/// buttons. The alternative button is hidden when the data has no alternative text.
/// </summary>
internal sealed class GenericErrorDialogue : MonoBehaviour
{
	[SerializeField] UILabel titleLabel;
	[SerializeField] UILabel bodyLabel;
	[SerializeField] UILabel mainButtonLabel;
	[SerializeField] UILabel alternativeButtonLabel;
	[SerializeField] GenericErrorDialogueButton mainButton;
	[SerializeField] GenericErrorDialogueButton alternativeButton;

	public bool isOpen { get; private set; }

	public void Open(ErrorDialogData data)
	{
		if (titleLabel != null)
			titleLabel.text = data.GetTitle();
		if (bodyLabel != null)
			bodyLabel.text = data.GetBody();
		if (mainButtonLabel != null)
			mainButtonLabel.text = data.GetMainButtonText();
		if (alternativeButtonLabel != null)
			alternativeButtonLabel.text = data.GetAlternativeButtonText();
		if (mainButton != null)
			mainButton.onClicked = data.GetMainAction();
		if (alternativeButton != null)
		{
			alternativeButton.onClicked = data.GetAlternativeAction();
			alternativeButton.gameObject.SetActive(string.IsNullOrEmpty(data.GetAlternativeButtonText()) == false);
		}

		isOpen = true;
		gameObject.SetActive(true);
	}

	public void Close()
	{
		isOpen = false;
		gameObject.SetActive(false);
	}
}
