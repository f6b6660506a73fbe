using System.Collections.Generic;
using Robocraft.GUI;
using Svelto.IoC;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The custom game screen: the root of its signal chain, handing the screen messages of its
	/// widgets to the presenter, and sending the presenter's messages down to its option components.
	/// </summary>
	internal sealed class CustomGameScreen : ComponentView, IChainRoot, IChainListener, IInitialize, IComponentEditor
	{
		[SerializeField] UIScrollView scrollView;
		[SerializeField] UITable optionsTable;
		[SerializeField] GameObject chatDecoration;

		readonly List<IComponentEditor> _components = new List<IComponentEditor>();

		[Inject]
		internal CustomGameScreenPresenter presenter { private get; set; }

		internal UIScrollView ScrollView
		{
			get { return scrollView; }
		}

		public void OnDependenciesInjected()
		{
			BindPresenter(this);
			presenter.BindScreen(this);
		}

		internal bool IsActive()
		{
			return gameObject.activeSelf;
		}

		internal void AddComponent(IComponentEditor component)
		{
			_components.Add(component);
		}

		public void Listen(object message)
		{
			if (message is GameModeChoiceMessage)
			{
				presenter.HandleScreenMessage((GameModeChoiceMessage)message);
			}
		}

		internal void DeepBroadcast(GameModeChoiceMessage.MessageType messageType, string payload)
		{
			new SignalChain(transform).DeepBroadcast(new GameModeChoiceMessage(messageType, payload));
		}

		/// <summary>
		/// An empty target reaches every component; any other reaches the components of that name.
		/// </summary>
		internal void DeepBroadcastGenericMessage(MessageType messageType, string target, IGenericComponentDataContainer data)
		{
			GenericComponentMessage message = new GenericComponentMessage(messageType, target, name, data);
			for (int i = 0; i < _components.Count; i++)
			{
				if (string.IsNullOrEmpty(target) || _components[i].GetCurrentName() == target)
				{
					_components[i].HandleMessage(message);
				}
			}
		}

		internal void MenuOptionsVisibilityChanged()
		{
			optionsTable.Reposition();
		}

		internal void SetChatDecorationVisible(bool visible)
		{
			chatDecoration.SetActive(visible);
		}

		public ComponentView GetCurrentItem()
		{
			return this;
		}

		public string GetCurrentName()
		{
			return name;
		}

		public void SetCurrentName(string value)
		{
			name = value;
		}

		public void SetHandler(CubeData data)
		{
		}

		public void SetCurrentItem(ComponentView item)
		{
		}

		public void ResetSelection()
		{
		}

		public void Refresh()
		{
		}

		/// <summary>
		/// Messages bubbled up by the option components go to the presenter.
		/// </summary>
		public void HandleMessage(GenericComponentMessage message)
		{
			presenter.HandleGenericMessage(message);
		}
	}
}
