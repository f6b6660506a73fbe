/*
 * Click handler that, while enabled, first notifies the injected controller if one is present,
 * then invokes its callback.
 */
using System;
using Svelto.IoC;
using UnityEngine;

sealed internal class GenericInfoDialogueButton : MonoBehaviour
{
	[Inject]
	internal ItemSlot2 inputController
	{
		private get;
		set;
	}

	public Action onClicked
	{
		private get;
		set;
	}

	public bool isEnabled
	{
		private get;
		set;
	}

	void Awake()
	{
		// An empty delegate is the default, so a click before a callback is assigned does nothing.
		onClicked = delegate { };
		
		isEnabled = true;
	}

	void OnClick()
	{
		if (isEnabled)
		{
			if (inputController != null)
				inputController.NotifyButtonClicked();
			if (onClicked != null)
				onClicked();
		}
	}
}
