/*
 * Show fills in the robot's name, clears the description, sets the thumbnail and value, and then
 * activates the object. Clicking confirm raises OnUploadConfirmedEvent with the labels' current
 * text and hides the dialog. Clicks are only handled after injection, because
 * OnDependenciesInjected hooks the button and binds this view to the presenter.
 */
using System;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The robot submission dialog: the robot's name, description, thumbnail and value, and the
/// confirm button that sends the name and description.
/// </summary>
internal sealed class RobotSubmissionView : MonoBehaviour, IInitialize
{
	[SerializeField] UILabel nameInput;
	[SerializeField] UILabel descriptionInput;
	[SerializeField] UITexture thumbnail;
	[SerializeField] UILabel valueLabel;
	[SerializeField] UIButton confirmButton;

	/// <summary>
	/// The empty default delegate lets the event be raised with no subscribers and no null check.
	/// </summary>
	internal event Action<string, string> OnUploadConfirmedEvent = delegate { };

	[Inject]
	internal RobotUploadPresenter presenter { private get; set; }

	public void OnDependenciesInjected()
	{
		EventDelegate.Add(confirmButton.onClick, OnConfirmClicked);
		presenter.BindSubmissionView(this);
	}

	internal void Show(string robotName, Texture2D thumbnailTexture, uint submissionValue)
	{
		nameInput.text = robotName;
		descriptionInput.text = string.Empty;
		thumbnail.mainTexture = thumbnailTexture;
		valueLabel.text = submissionValue.ToString();
		gameObject.SetActive(true);
	}

	internal void DismissDialog()
	{
		gameObject.SetActive(false);
	}

	internal void UpdateThumbnailTexture(Texture2D thumbnailTexture)
	{
		thumbnail.mainTexture = thumbnailTexture;
	}

	void OnConfirmClicked()
	{
		// The event is raised before the dialog hides, so handlers still read the entered text.
		OnUploadConfirmedEvent(nameInput.text, descriptionInput.text);
		DismissDialog();
	}
}
