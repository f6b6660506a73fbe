using UnityEngine;

/// <summary>
/// A tutorial screen: shown and hidden by its mediator.
/// </summary>
internal abstract class TutorialScreenBase : MonoBehaviour
{
	internal bool IsActive()
	{
		return gameObject.activeSelf;
	}

	internal void Show()
	{
		gameObject.SetActive(true);
	}

	internal void HideScreen()
	{
		gameObject.SetActive(false);
	}
}
