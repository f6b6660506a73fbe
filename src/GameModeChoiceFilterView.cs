/*
 * Component on a UIPopupList that wires itself up once its dependencies are injected. At that
 * point it hooks the list's change event, builds a bubble signal from its transform and passes
 * itself to the injected controller. Selections go to the controller. The controller can call back
 * to dispatch GameModeChoiceMessage objects through the chain or to toggle the drop-down. Incoming
 * chain messages of that type are forwarded to the controller.
 */
using Svelto.IoC;
using Svelto.UI.Comms.SignalChain;
using UnityEngine;

[RequireComponent(typeof(UIPopupList))]
internal class GameModeChoiceFilterView : MonoBehaviour, IChainListener, IInitialize
{
	internal UIPopupList popupList
	{
		get
		{
			// The component is looked up on first access and then cached; RequireComponent ensures
			// it exists.
			if (_popupList == null)
				_popupList = GetComponent<UIPopupList>();

			return _popupList;
		}
	}

	internal UILabel popupListLabel
	{
		get
		{
			return _popupListLabel;
		}
	}

	[Inject]
	GameModeChoiceController gameModeChoicePresenter
	{
		get;
		set;
	}
	
	public void OnDependenciesInjected()
	{
		EventDelegate.Add(popupList.onChange, OnItemSelected);
		
		_bubble = new BubbleSignal<IChainRoot>(transform);

		// The buttons are collected only once here, so buttons added to the target later are not
		// toggled.
		_buttonsToDisable = TargetWithButtonsToDisable.GetComponents<UIButton>();

		gameModeChoicePresenter.Initialize(this);
	}
	
	public void Listen(object message)
	{
		// Messages of any other type are ignored.
		if (message is GameModeChoiceMessage)
			gameModeChoicePresenter.HandleMessage((GameModeChoiceMessage)message);
	}

    internal void SetDropDownAvailable(bool setting)
    {
        popupList.enabled = setting;
        if (!setting)
        {
            // Each button gets the Disabled visual state as well as isEnabled set to false, and
            // re-enabling mirrors this.
            foreach (var button in _buttonsToDisable)
            {
                button.SetState(UIButtonColor.State.Disabled, true);
                button.isEnabled = false;
            }
        }
        else
        {
            foreach (var button in _buttonsToDisable)
            {
                button.isEnabled = true;
                button.SetState(UIButtonColor.State.Normal, true);
            }
        }
    }

	internal void Dispatch(GameModeChoiceMessage.MessageType eventType, object arg = null)
	{
		_bubble.Dispatch(new GameModeChoiceMessage(eventType, arg));
	}

	void OnItemSelected()
	{
		gameModeChoicePresenter.DispatchSelectedGameMode();
	}

#pragma warning disable 649
    [SerializeField]
	UILabel _popupListLabel;

	[SerializeField]
	GameObject TargetWithButtonsToDisable;
#pragma warning restore 649

	BubbleSignal<IChainRoot> _bubble;
	UIPopupList _popupList;
    UIButton[] _buttonsToDisable;
}
