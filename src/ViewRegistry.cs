using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The views built for the GUI, by instance id, and the screen state each was bound to: a view
/// registered after a screen state is bound to that state.
/// </summary>
internal sealed class ViewRegistry
{
	readonly Dictionary<int, MonoBehaviour> _views = new Dictionary<int, MonoBehaviour>();
	readonly Dictionary<int, ScreenState> _screenStates = new Dictionary<int, ScreenState>();
	ScreenState _currentScreenState;

	internal void RegisterView(MonoBehaviour view)
	{
		_views[view.GetInstanceID()] = view;
	}

	internal void SetCurrentScreenState(ScreenState screenState)
	{
		_currentScreenState = screenState;
	}

	internal void BindToCurrentScreenState(MonoBehaviour view)
	{
		_screenStates[view.GetInstanceID()] = _currentScreenState;
	}
}
