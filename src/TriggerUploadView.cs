using System;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The garage's upload button and the label that tells why an upload cannot start.
/// </summary>
internal sealed class TriggerUploadView : MonoBehaviour, IInitialize
{
	[SerializeField] UIButton uploadButton;
	[SerializeField] UILabel errorLabel;

	internal event Action OnTriggerUploadRequestedEvent = delegate { };

	[Inject]
	internal RobotUploadPresenter presenter { private get; set; }

	public void OnDependenciesInjected()
	{
		EventDelegate.Add(uploadButton.onClick, OnUploadClicked);
		presenter.BindTriggerView(this);
	}

	internal void ShowUploadError(string message)
	{
		errorLabel.text = message;
		errorLabel.gameObject.SetActive(true);
	}

	void OnUploadClicked()
	{
		errorLabel.gameObject.SetActive(false);
		OnTriggerUploadRequestedEvent();
	}
}
