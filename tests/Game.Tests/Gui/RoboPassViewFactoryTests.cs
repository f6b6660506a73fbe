/*
 * Checks that RoboPassViewFactory clones the season pass panel hidden and fills its grid with four
 * possible-item views. It also registers a single screen state whose calls show and hide the
 * panel.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoboPassViewFactoryTests
{
    [Fact]
    public void SeasonPassPanelIsBuiltHiddenWithFourPossibleItemsAndShownByItsScreenState()
    {
        using GuiScene scene = new GuiScene();
        GameObject prefab = scene.Make("panel");
        RealMoneyStoreRoboPassInfoView info = prefab.AddComponent<RealMoneyStoreRoboPassInfoView>();
        info.RoboPassPossibleItemTemplateGO = scene.Add<RealMoneyStoreRoboPassPossibleItemView>("template", prefab).gameObject;
        info.RoboPassPossibleItemsContainer = scene.Add<UIGrid>("items", prefab);
        // The grid is scaled to 0.5, yet the items made under it must end with a local scale of
        // one.
        info.RoboPassPossibleItemsContainer.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // The prefab is registered under a name that includes "(Clone)", which is the name the
        // factory asks for.
        scene.Prefab("GUI/Mothership/BuyRoboPassInfoPanel(Clone)", prefab);
        GuiScreenNavigationService navigation = new GuiScreenNavigationService();

        new RoboPassViewFactory(scene, navigation).BuildRoboPassScreen(new ViewRegistry(), null, null);

        RealMoneyStoreRoboPassInfoView built = scene.built[0].GetComponent<RealMoneyStoreRoboPassInfoView>();
        Transform items = built.RoboPassPossibleItemsContainer.transform;
        Assert.False(built.gameObject.activeSelf);
        Assert.Equal(new[] { "RoboPassPossibleItem0", "RoboPassPossibleItem1", "RoboPassPossibleItem2", "RoboPassPossibleItem3" }, Enumerable.Range(0, items.childCount).Select(i => items.GetChild(i).name));
        // Each item i carries index i, starts inactive and has a local scale of one.
        Assert.All(Enumerable.Range(0, 4), i => Assert.Equal((i, false, Vector3.one), (items.GetChild(i).GetComponent<RealMoneyStoreRoboPassPossibleItemView>().index, items.GetChild(i).gameObject.activeSelf, items.GetChild(i).localScale)));
        // The factory's screen state is read from the navigation service's private list, which
        // must hold exactly one entry.
        IScreenState state = Assert.Single(GuiScene.Get<List<IScreenState>>(navigation, "_screenStates"));
        Assert.Equal((GuiScreens.BuyRoboPassAfterBattle, TopBarStyle.OffScreen), (state.GetCurrentScreen(), state.GetTopBarStyle()));
        state.GetBackground();
        // GetBackground shows the built panel, and IsInteractive below hides it again.
        Assert.True(built.gameObject.activeSelf);
        state.IsInteractive();
        Assert.False(built.gameObject.activeSelf);
    }
}
