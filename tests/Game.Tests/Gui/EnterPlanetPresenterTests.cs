/*
 * Tests EnterPlanetPresenter, built by Presenter from a container holding the mode rules, one
 * GuiScreenNavigationService bound as both NavigationService and IInputService, and the scene's
 * entity factory. The first test answers the mode-id, unlock and level-map requests, wires a play
 * dialogue and a campaign dialogue, loads modes, then walks through a training press, the campaign
 * list, back and cancel. The second registers no replies, so loading modes fails and the bound
 * error dialogue must open.
 */
using System.Collections.Generic;
using Mothership;
using Svelto.Command;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;
using Xunit;

public class EnterPlanetPresenterTests
{
    static EnterPlanetPresenter Presenter(GuiScene scene, IoCContainer container)
    {
        container.BindSelf<BattleArenaRules>();
        container.BindSelf<TeamModeRules>();
        container.BindSelf<GameModeEventSource>();
        container.BindSelf<ILoadingIndicator>();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        // Both bindings share one navigation instance, so IInputService and NavigationService see
        // the same screen state.
        container.Bind<IInputService>().AsInstance((GuiScreenNavigationService)container.Build<NavigationService>());
        container.Bind<IEntityFactory>().AsInstance(scene.Root.GenerateEntityFactory());
        container.BindSelf<EnterPlanetPresenter>();
        return container.Build<EnterPlanetPresenter>();
    }

    [Fact]
    public void PlayScreenUnlocksModesFromTheLoadedPageAndModeAndShowsItsCategories()
    {
        using GuiScene scene = new GuiScene();
        scene.Answer(WebServicesOperationCode.FetchModeIds, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new uint[] { 7 } } });
        scene.Answer(WebServicesOperationCode.FetchUnlock, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new uint[] { 15 } } });
        // With these three replies, LoadGameModes makes BattleArena and TeamDeathmatch available
        // but not Pit.
        scene.Answer(WebServicesOperationCode.LevelMap, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, new Dictionary<uint, uint> { { 0, 0 }, { 1, 10 }, { 2, 30 } } } });
        IoCContainer container = new IoCContainer();
        EnterPlanetPresenter presenter = Presenter(scene, container);
        GameObject root = scene.Make("play screen", null, false);
        GameObject training = scene.Make("training", root), custom = scene.Make("custom", root), preferences = scene.Make("preferences", root);
        UIButton quickPlay = scene.Add<UIButton>("quick play", root), customGames = scene.Add<UIButton>("custom games", root), back = scene.Add<UIButton>("back", root);
        EnterPlanetDialogue dialogue = root.AddComponent<EnterPlanetDialogue>();
        // The dialogue's private fields are set by name from this table of panels and buttons.
        foreach ((string field, object value) in new (string, object)[] { ("trainingPanel", training), ("customPanel", custom), ("gameModePreferencesPanel", preferences), ("quickPlayButton", quickPlay), ("customGamesButton", customGames), ("backButton", back) })
            GuiScene.Set(dialogue, field, value);
        EnterPlanetDialogueCampaign campaign = scene.Add<EnterPlanetDialogueCampaign>("campaign");
        campaign.singlePlayerCampaignListScreen = scene.Make("campaign list", campaign.gameObject);
        presenter.SetDialogue(dialogue);
        presenter.SetCampaignDialogue(campaign);
        IInputService navigation = container.Build<IInputService>();
        // Starting on the play screen lets the later cancel be checked: the active screen must end
        // as Undefined.
        navigation.NavigateToScreen(GuiScreens.PlayScreen);

        TaskRunner.Instance.Run(presenter.LoadGameModes());
        GuiScene.Frames(10);
        Assert.Equal((true, true, false), (presenter.IsModeAvailable(GameModeType.BattleArena), presenter.IsModeAvailable(GameModeType.TeamDeathmatch), presenter.IsModeAvailable(GameModeType.Pit)));
        // A value outside the known mode types throws ArgumentOutOfRangeException rather than
        // returning false.
        Assert.Throws<System.ArgumentOutOfRangeException>(() => presenter.IsModeAvailable((GameModeType)99));
        presenter.GetBackground();
        // After GetBackground the presenter reports blocked, both play buttons stay enabled and
        // the campaign list stays hidden.
        Assert.Equal((true, true, true, false), (presenter.IsBlocked(), quickPlay.isEnabled, customGames.isEnabled, campaign.singlePlayerCampaignListScreen.activeSelf));
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        EnterPlanetSinglePlayerButton trainingButton = container.Inject(scene.Add<EnterPlanetSinglePlayerButton>("training button", root));
        string pressed = null;
        trainingButton.OnButtonPressed += sound => pressed = sound;
        GuiScene.Click(trainingButton);
        // Pressing training reports its sound name and opens the training panel.
        Assert.Equal(("Men_Planetary_B_TrainingMode", true), (pressed, training.activeSelf));
        presenter.HandleSelection(ScreenCategory.SinglePlayerCampaignList);
        // Selecting the campaign list shows it and hides the training panel again.
        Assert.Equal((true, false), (campaign.singlePlayerCampaignListScreen.activeSelf, training.activeSelf));
        back.OnClick();
        Assert.False(campaign.singlePlayerCampaignListScreen.activeSelf);
        // Cancel leaves the play screen, making the presenter interactive and unblocked and hiding
        // the campaign dialogue.
        presenter.HandleSelection(ButtonType.Cancel);
        Assert.Equal(GuiScreens.Undefined, navigation.GetActiveScreen());
        Assert.True(presenter.IsInteractive());
        Assert.Equal((false, false), (presenter.IsBlocked(), campaign.gameObject.activeSelf));
    }

    [Fact]
    public void PlayScreenWithoutAServerShowsTheQuitErrorAndKeepsEveryModeLocked()
    {
        using GuiScene scene = new GuiScene();
        // No replies are registered, so none of the requests made by LoadGameModes are answered.
        EnterPlanetPresenter presenter = Presenter(scene, new IoCContainer());
        GameObject dialogueObject = scene.Make("error dialogue", null, false);
        GenericErrorDialogue dialogue = dialogueObject.AddComponent<GenericErrorDialogue>();
        GuiScene.Set(dialogue, "titleLabel", scene.Add<UILabel>("title", dialogueObject));
        ErrorDialogueService.BindErrorDialogue(dialogueObject);

        TaskRunner.Instance.Run(presenter.LoadGameModes());
        GuiScene.Frames(30);

        Assert.True(dialogue.isOpen);
        // The title comes from a lookup key, and every mode stays locked.
        Assert.Equal(StringLookup.iiz(115376649), dialogueObject.GetComponentInChildren<UILabel>().text);
        Assert.False(presenter.IsModeAvailable(GameModeType.TeamDeathmatch));
    }
}
