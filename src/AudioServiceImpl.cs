/*
 * Keeps a component type and a view type under each name; creating a component looks the name up
 * and instantiates the component type through its parameterless constructor, returning null for an
 * unknown name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates GUI components by type or by a name given earlier to RegisterComponent.
/// </summary>
internal sealed class AudioServiceImpl : IGuiComponentFactory
{
	readonly Dictionary<string, Type> _componentTypes = new Dictionary<string, Type>();
	readonly Dictionary<string, Type> _viewTypes = new Dictionary<string, Type>();

	public void RegisterComponent(string name, Type componentType, Type viewType)
	{
		// Registering a name again replaces both of its types.
		_componentTypes[name] = componentType;
		_viewTypes[name] = viewType;
	}

	public GuiComponent CreateComponent(Robocraft.GUI.GUIComponentType componentType, CubeData data, GameObject parent, bool activate)
	{
		// The enum value's name is the lookup key, so it must match a registered name exactly.
		return CreateComponentByName(componentType.ToString(), data, parent, activate);
	}

	public GuiComponent CreateComponentByName(string name, CubeData data, GameObject parent, bool activate)
	{
		Type componentType;
		if (!_componentTypes.TryGetValue(name, out componentType))
			return null;

		return (GuiComponent) Activator.CreateInstance(componentType);
	}
}
