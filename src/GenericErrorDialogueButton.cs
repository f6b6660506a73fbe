/*
 * Click handler that invokes the assigned callback only while enabled; Awake enables it, and a
 * null callback is skipped.
 */
using System;
using UnityEngine;

sealed internal class GenericErrorDialogueButton : MonoBehaviour
{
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
		isEnabled = true;
	}

	void OnClick()
	{
		if (isEnabled && onClicked != null)
		{
			onClicked();
		}
	}
}
