using UnityEngine;

/// <summary>
/// The loading screen: a progress bar and a status text.
/// </summary>
internal sealed class GenericLoadingScreen : MonoBehaviour
{
	[SerializeField] UIProgressBar progressBar;
	[SerializeField] UILabel label;

	public UIProgressBar slider
	{
		get { return progressBar; }
	}

	public string text
	{
		get { return label != null ? label.text : null; }
		set
		{
			if (label != null)
				label.text = value;
		}
	}
}
