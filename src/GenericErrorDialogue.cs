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
			titleLabel.text = data.jne();
		if (bodyLabel != null)
			bodyLabel.text = data.jng();
		if (mainButtonLabel != null)
			mainButtonLabel.text = data.jni();
		if (alternativeButtonLabel != null)
			alternativeButtonLabel.text = data.jnk();
		if (mainButton != null)
			mainButton.onClicked = data.jnm();
		if (alternativeButton != null)
		{
			alternativeButton.onClicked = data.jno();
			alternativeButton.gameObject.SetActive(string.IsNullOrEmpty(data.jnk()) == false);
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
