using System.Collections.Generic;
using Robocraft.GUI;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

/// <summary>
/// The view of one clan screen section: sends social messages up to the screen and component
/// messages down to the section's components.
/// </summary>
internal abstract class ClanSectionViewBase : MonoBehaviour
{
	readonly List<IComponentEditor> _components = new List<IComponentEditor>();

	internal void AddComponent(IComponentEditor component)
	{
		_components.Add(component);
	}

	public void BubbleSocialMessageUp(SocialMessage message)
	{
		new BubbleSignal<IChainRoot>(transform).Dispatch(message);
	}

	public void DispatchGenericMessage(GenericComponentMessage message)
	{
		for (int i = 0; i < _components.Count; i++)
		{
			_components[i].HandleMessage(message);
		}
	}
}
