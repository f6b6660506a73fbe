/*
 * Builds the RoboPass info panel from a prefab path. It registers the panel's screen request and
 * view and binds the view to the given screen state. It then spawns possible-item entries under
 * the panel's grid. The panel and each entry are deactivated right after initialization.
 */
using Mothership;
using Svelto.Factories;
using UnityEngine;

internal sealed class RoboPassViewFactory
{
	private readonly IGameObjectFactory gameObjectFactory;

	private readonly ItemSlot2 screenSlot;

	public RoboPassViewFactory(IGameObjectFactory factory, ItemSlot2 slot)
	{
		gameObjectFactory = factory;
		screenSlot = slot;
	}

	public void BuildRoboPassScreen(ViewRegistry registry, ScreenState screenState, IMatchmakingService service)
	{
		GameObject gameObject = gameObjectFactory.Build("GUI/Mothership/BuyRoboPassInfoPanel(Clone)");
		RealMoneyStoreRoboPassInfoView component = gameObject.GetComponent<RealMoneyStoreRoboPassInfoView>();
		component.Initialise(gameObject.GetInstanceID());
		component.gameObject.SetActive(false);
		ScreenRequest screenRequest = new ScreenRequest(GuiScreens.BuyRoboPassAfterBattle, BattleEndState.NoKeyboardInputAllowed, false, false, false, ShortCutMode.NoKeyboardInputAllowed, TopBarStyle.OffScreen, true, component.isShown);
		screenSlot.RegisterScreenStates(new IScreenState[] { screenRequest });
		registry.RegisterView(component);
		registry.SetCurrentScreenState(screenState);
		registry.BindToCurrentScreenState(component);
		// Exactly four entries are created, indexed 0 to 3, and each is named with its index, such
		// as RoboPassPossibleItem2.
		for (int i = 0; i < 4; i++)
		{
			RealMoneyStoreRoboPassPossibleItemView realMoneyStoreRoboPassPossibleItemView = CreatePossibleItem(i, component.RoboPassPossibleItemTemplateGO, component.RoboPassPossibleItemsContainer);
			realMoneyStoreRoboPassPossibleItemView.Initialise(i, service);
			realMoneyStoreRoboPassPossibleItemView.gameObject.SetActive(false);
		}
	}

	private RealMoneyStoreRoboPassPossibleItemView CreatePossibleItem(int index, GameObject template, UIGrid container)
	{
		GameObject gameObject = gameObjectFactory.Build(template);
		// Setting transform.parent keeps world scale, so the local scale is reset to 1 afterwards.
		gameObject.transform.parent = container.transform;
		container.Reposition();
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.name = "RoboPassPossibleItem" + index;
		return gameObject.GetComponent<RealMoneyStoreRoboPassPossibleItemView>();
	}
}
