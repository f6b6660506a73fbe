/*
 * Each setter stores its values in fields, and only SetZoom notifies listeners; Reset clears the
 * layer set, the bound view and the visible flag, leaving zoom, bounds, texture, camera, marker
 * and position as they were.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the minimap's state; a zoom change is reported to the zoom callbacks.
/// </summary>
internal sealed class NetworkServiceImpl : BaseVisualsService
{
	readonly List<Action<float>> _onZoomChanged = new List<Action<float>>();
	readonly List<Action<float>> _onRotationChanged = new List<Action<float>>();
	readonly HashSet<int> _visibleLayers = new HashSet<int>();
	MinimapView _view;
	bool _visible;
	float _zoom;
	Vector3 _boundsMin;
	Vector3 _boundsMax;
	Texture _texture;
	Simulation.SimulationCamera _camera;
	Vector3 _markerPosition;
	int _markerType;
	Vector3 _position;
	bool _positionVisible;
	Vector3 _center;
	bool _interactable;

	public void Bind(MinimapView view)
	{
		_view = view;
	}

	public void Show()
	{
		_visible = true;
	}

	public void Hide()
	{
		_visible = false;
	}

	public void SetZoom(float zoom)
	{
		_zoom = zoom;
		// Iterating a copy lets a callback register another callback without breaking the
		// enumeration; a callback added during this loop is not called until the next zoom change.
		foreach (Action<float> callback in _onZoomChanged.ToArray())
			callback(zoom);
	}

	public void OnZoomChanged(Action<float> callback)
	{
		// Duplicates are kept, so a callback added twice runs twice per zoom change.
		_onZoomChanged.Add(callback);
	}

	public void OnRotationChanged(Action<float> callback)
	{
		_onRotationChanged.Add(callback);
	}

	public void SetBounds(Vector3 min, Vector3 max)
	{
		_boundsMin = min;
		_boundsMax = max;
	}

	public void SetTexture(Texture texture)
	{
		_texture = texture;
	}

	public void SetVisibleLayer(bool visible, int layer)
	{
		// Adding a layer twice keeps one entry, and removing a layer that is absent does nothing,
		// so IsLayerVisible then returns false for it.
		if (visible)
			_visibleLayers.Add(layer);
		else
			_visibleLayers.Remove(layer);
	}

	public bool IsLayerVisible(int layer)
	{
		return _visibleLayers.Contains(layer);
	}

	public void SetCamera(Simulation.SimulationCamera camera)
	{
		_camera = camera;
	}

	public void SetMarker(Vector3 position, int type)
	{
		_markerPosition = position;
		_markerType = type;
	}

	public void SetPosition(Vector3 position, bool visible)
	{
		_position = position;
		_positionVisible = visible;
	}

	public void SetCenter(Vector3 center)
	{
		_center = center;
	}

	public void SetInteractable(bool interactable)
	{
		_interactable = interactable;
	}

	public void Reset()
	{
		_visibleLayers.Clear();
		_view = null;
		_visible = false;
	}
}
