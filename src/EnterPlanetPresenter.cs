/*
 * Drives the enter-planet screen state. Its screen queries return fixed answers, while
 * GetBackground and IsInteractive show and hide the dialogues as side effects. LoadGameModes
 * fetches mode ids, unlocks and a page level, then builds slotKey, which the battle arena and team
 * mode availability checks read. SetDialogue and SetCampaignDialogue must run before
 * GetBackground, IsInteractive, HandleSelection, OnBackButton or OnFrameworkInitialized, because
 * those dereference the dialogues without null checks.
 */
using System;
using System.Collections;
using Fabric;
using Mothership;
using Simulation;
using Svelto;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Observer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class EnterPlanetPresenter : IScreenState, IInitialize, IWaitForFrameworkInitialization, Svelto.ES.Legacy.IComponent
{
    [Inject]
    private BattleArenaRules BattleArenaRules { get; set; }

    [Inject]
    private TeamModeRules TeamModeRules { get; set; }

    [Inject]
    private IServiceRequestFactory ServiceRequestFactory { get; set; }

    [Inject]
    private IInputService InputService { get; set; }

    [Inject]
    private ILoadingIndicator LoadingIndicator { get; set; }

    [Inject]
    private GameModeEventSource GameModeEvents { get; set; }

    [Inject]
    private IEntityFactory EntityFactory { get; set; }

    private SlotKey slotKey;
    private Mothership.EnterPlanetDialogue enterPlanetDialogue;
    private Mothership.EnterPlanetDialogueCampaign campaignDialogue;
    
    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.PlayScreen;
    }
    
    public TopBarStyle GetTopBarStyle()
    {
        return TopBarStyle.FullScreenInterface;
    }
    
    public ShortCutMode GetShortcutMode()
    {
        return ShortCutMode.AllShortCuts;
    }
    
    public bool IsOverlayVisible()
    {
        return false;
    }
    
    public bool IsMenuOpen()
    {
        return false;
    }
    
    public BattleEndState GetActiveCuq()
    {
        return default(BattleEndState);
    }
    
    public bool IsHudVisible()
    {
        return false;
    }
    
    public bool IsLoading()
    {
        return true;
    }
    public void OnDependenciesInjected()
    {
        // Game mode events refresh quick play availability only while the dialogue is active.
        GameModeEvents.AddListener(x => { if (IsBlocked()) RefreshQuickPlayAvailability(); });
    }

    public void OnFrameworkInitialized()
    {
        // Builds the screen entities for the campaign list screen, so campaignDialogue must
        // already be set.
        ScreenEntityBuilder.BuildScreenEntities(EntityFactory, campaignDialogue.singlePlayerCampaignListScreen.gameObject, ServiceRequestFactory);
    }

    public void SetInteractive(bool interactive)
    {
    }
    
    public bool IsBlocked()
    {
        return enterPlanetDialogue != null && enterPlanetDialogue.IsActive();
    }
    
    public BackgroundData GetBackground()
    {
        // Resets the dialogue to no category, then shows it and sets its availabilities.
        enterPlanetDialogue.ChangeCategory(ScreenCategory.None, campaignDialogue.singlePlayerCampaignListScreen);
        enterPlanetDialogue.Show();
        // This placeholder state is overwritten two lines later by the battle arena rules' answer
        // for the current slotKey.
        enterPlanetDialogue.SetQuickPlayAvailability(GameModeAvailabilityState.PlayerLevelTooLow);
        enterPlanetDialogue.SetCustomGamesAvailability(GameModeAvailabilityState.Enabled);
        RefreshQuickPlayAvailability();                
        return default(BackgroundData);
    }
    
    public bool IsInteractive()
    {
        // Hides both dialogues; the method always reports true.
        enterPlanetDialogue.Hide();
        campaignDialogue.SetActive(false);
        return true;
    }

    internal bool IsModeAvailable(GameModeType mode)
    {
        // Only BattleArena and TeamDeathmatch consult rules, and they count as available only when
        // Enabled. The other listed modes fall through to false, and any unlisted value throws.
        switch (mode)
        {
        case GameModeType.BattleArena:
            return BattleArenaRules.GetAvailability(slotKey) == GameModeAvailabilityState.Enabled;

        case GameModeType.TeamDeathmatch:
            return TeamModeRules.GetAvailability(slotKey) == GameModeAvailabilityState.Enabled;

        case GameModeType.SuddenDeath:
            break;

        case GameModeType.Pit:
            break;

        case GameModeType.TestMode:
            break;

        case GameModeType.SinglePlayerTDM:
            break;

        case GameModeType.Campaign:
            break;

        default:
            throw new ArgumentOutOfRangeException(StringLookup.iiz(115376691), mode, null);
        }
        return false;
    }

    internal IEnumerator LoadGameModes()
    {
        LoadingIndicator.ShowIndicator(StringLookup.iiz(115376865), false);
        // Stays 0 unless the page loader's success callback sets it.
        int modeIndex = 0;
        FetchModeIdsTask firstTask = ServiceRequestFactory.Create<FetchModeIdsTask>();
        var firstResult     = new TaskService<uint[]>(firstTask);
        // Each request is wrapped with callbacks that show and hide the loading indicator, and is
        // awaited before the next one starts.
        yield return new TaskEnumerable(firstResult, 
            () => LoadingIndicator.ShowIndicator(StringLookup.iiz(115376865), false), 
            () => LoadingIndicator.HideIndicator(StringLookup.iiz(115376865))).GetEnumerator();

        FetchUnlockTask secondTask = ServiceRequestFactory.Create <FetchUnlockTask>();
        var secondResult   = new TaskService<uint[]>(secondTask);
        yield return new TaskEnumerable(secondResult, 
            () => LoadingIndicator.ShowIndicator(StringLookup.iiz(115376865), false), 
            () => LoadingIndicator.HideIndicator(StringLookup.iiz(115376865))).GetEnumerator();

        // The page loader's first callback records the page index and marks success; its second
        // callback clears the flag.
        bool modeLoaded = false;
        yield return PageLevelLoader.CreatePageLoader(ServiceRequestFactory, mode =>
                                    {
                                        modeIndex = (int) mode.pageIndex;
                                        modeLoaded = true;
                                    }, 
                                    () => modeLoaded = false);

        // Any of the three failures shows an error dialogue whose action quits the application.
        // The coroutine then exits, leaving slotKey unchanged.
        if (!secondResult.succeeded ||
            !modeLoaded                     ||
            !firstResult.succeeded)
        {
            StringTable S = StringTableBase<StringTable>.Instance;
            ErrorDialogueService.ShowDialogue(new ErrorDialogData(S.GetString(StringLookup.iiz(115376649)),  S.GetString(StringLookup.iiz(115376663)), S.GetString(StringLookup.iiz(115381781)),                        (Action) UnityEngine.Application.Quit), null);
            LoadingIndicator.HideIndicator(StringLookup.iiz(115376865));
            yield break;
        }

        var results        = firstResult.result;
        // Reads the first mode id only after every request succeeded; an empty result would throw
        // here.
        var firstValue = results[0];

        // The slot key pairs the page-level mode index with the first fetched id.
        slotKey = new SlotKey(modeIndex, firstValue);

        LoadingIndicator.HideIndicator(StringLookup.iiz(115376865));
    }
    
    internal void SetDialogue(Mothership.EnterPlanetDialogue dialogue)
    {
        enterPlanetDialogue = dialogue;
        // The back button returns the dialogue to no category.
        enterPlanetDialogue.AddBackButtonEvent(new EventDelegate.Callback(OnBackButton));
    }
    
    internal void SetCampaignDialogue(Mothership.EnterPlanetDialogueCampaign dialogue)
    {
        campaignDialogue = dialogue;
    }
    
    internal void HandleSelection(object selection)
    {
        // Compares exact runtime types, so selections of any other type are ignored, and a null
        // selection throws on GetType.
        if (selection.GetType() == typeof(ButtonType))
        {
            ButtonType buttonType = (ButtonType) selection;
            // Only Cancel acts, popping the current navigation state.
            if (buttonType == ButtonType.Cancel) InputService.PopCurrentNavigationState(true);
        }
        else if (selection.GetType() == typeof(ScreenCategory))
        {
            var category = (ScreenCategory) selection;
            enterPlanetDialogue.ChangeCategory(category, campaignDialogue.singlePlayerCampaignListScreen);
        }
    }
    
    public void SetCampaignActive(bool active)
    {
        campaignDialogue.SetActive(active);
    }
    
    private void RefreshQuickPlayAvailability()
    {
        // Uses whatever slotKey holds at call time, which is its default until LoadGameModes has
        // succeeded.
        enterPlanetDialogue.SetQuickPlayAvailability(BattleArenaRules.GetAvailability(slotKey));
    }
    
    private void OnBackButton()
    {
        enterPlanetDialogue.ChangeCategory(ScreenCategory.None, campaignDialogue.singlePlayerCampaignListScreen);
    }
}
