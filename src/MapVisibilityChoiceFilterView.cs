using Svelto.IoC;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

/// <summary>
/// The map visibility drop-down of the custom game screen: hands the screen's messages to its
/// presenter and sends the chosen visibility up the signal chain.
/// </summary>
[RequireComponent(typeof(UIPopupList))]
internal sealed class MapVisibilityChoiceFilterView : MonoBehaviour, IChainListener, IInitialize
{
#pragma warning disable 649
	[SerializeField] UILabel _popupListLabel;
#pragma warning restore 649

	BubbleSignal<IChainRoot> _bubble;
	UIPopupList _popupList;

	[Inject]
	internal MapVisibilityPresenter presenter { private get; set; }

	internal UIPopupList popupList
	{
		get
		{
			if (_popupList == null)
				_popupList = GetComponent<UIPopupList>();

			return _popupList;
		}
	}

	internal UILabel popupListLabel
	{
		get { return _popupListLabel; }
	}

	public void OnDependenciesInjected()
	{
		_bubble = new BubbleSignal<IChainRoot>(transform);
		EventDelegate.Add(popupList.onChange, presenter.ReportSelection);
		presenter.Bind(this);
	}

	public void Listen(object message)
	{
		if (message is GameModeChoiceMessage)
			presenter.HandleMessage((GameModeChoiceMessage)message);
	}

	internal void SetDropDownAvailable(bool available)
	{
		popupList.enabled = available;
	}

	internal void Dispatch(GameModeChoiceMessage.MessageType messageType, object payload)
	{
		_bubble.Dispatch(new GameModeChoiceMessage(messageType, payload));
	}
}
