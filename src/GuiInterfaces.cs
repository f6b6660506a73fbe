/*
 * Declares GUI contracts of three kinds: views that take display values through settable, often
 * write-only, properties; holders that hand out Svelto.ECS dispatchers so other code can subscribe
 * to values and clicks; and services such as the component factory and tutorial controller. Data
 * goes into a view through its setters and comes back out through the dispatchers, so a caller
 * that needs to react subscribes rather than reading the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal interface IAnchorConfigurationProvider
{
    int GetAnchorCount();
    /// <summary>
    /// C# requires the out parameter to be assigned on every return path, so callers should check
    /// the bool before using configuration.
    /// </summary>
    bool AnchorConfigurationForRule(string rule, out EnginesGUI.AnchorConfiguration configuration);
}

internal interface IProgressSmoothing
{
    /// <summary>
    /// lastProgress is writable while progressSmoothSpeed is read-only, so callers can store a
    /// progress value back between updates but cannot change the speed.
    /// </summary>
    float lastProgress { get; set; }
    float progressSmoothSpeed { get; }
}

internal interface IGameSettingsKeys
{
    string GetLabelKey();
    string GetTooltipKey();
    string GetHeaderKey();
    string GetFooterKey();
    string GetHintKey();
    /// <summary>
    /// Each of these dispatchers passes the IGameSettingsKeys sender along with an int, so one
    /// listener can serve several senders; the state dispatcher below carries RobotSettings instead
    /// of an int.
    /// </summary>
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetCountDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetLevelDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetScoreDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetTimerDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetRankDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, int> GetBadgeDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IGameSettingsKeys, RobotSettings> GetStateDispatcher();
}

internal interface IUpdatedDispatcherHolder
{
    Svelto.ECS.DispatchOnChange<bool> GetUpdatedDispatcher();
}

internal interface IBadgeDisplay
{
    /// <summary>
    /// Both properties are write-only: code holding this interface can push a value but cannot read
    /// one back.
    /// </summary>
    int badgeNumber { set; }
    int rankBadge { set; }
}

internal interface IStateDispatcherHolder
{
    Svelto.ECS.DispatchOnSet<bool> GetStateDispatcher();
}

internal interface IIntDispatcherHolder
{
    Svelto.ECS.DispatchOnSet<int> GetFirstDispatcher();
    Svelto.ECS.DispatchOnSet<int> GetSecondDispatcher();
}

internal interface IMapVisibilityState
{
    /// <summary>
    /// The dispatcher itself is get-only, so callers keep the same instance and set values through
    /// it; isDefaultVisibility is a plain read-write flag beside it.
    /// </summary>
    Svelto.ECS.DispatchOnSet<EventSystem.DataStructures.MapVisibility> mapVisibility { get; }
    bool isDefaultVisibility { get; set; }
}

internal interface IStoreShortcutProvider
{
    Mothership.RealMoneyStoreItemBundle GetBundle();
    ShortCutMode GetShortcutMode();
    bool IsEnabled();
    void SetEnabled(bool enabled);
}

internal interface IRewardCell
{
    bool isDeluxeCell { get; set; }
    /// <summary>
    /// Only isDeluxeCell can be read back; every other member here is write-only.
    /// </summary>
    bool rewardLockedWidgetVisible { set; }
    bool rewardUnlockedWidgetVisible { set; }
    bool visible { set; }
    bool isSpriteFullSize { set; }
    string rewardGradeLabel { set; }
    string rewardName { set; }
    string rewardSprite { set; }
    string rewardType { set; }
}

internal interface IUiElement
{
    GameObject gameObject { get; }
    UILabel label { get; }
}

internal interface IBoundsProvider
{
    Vector2 BoundsMin { get; set; }
    Vector2 BoundsMax { get; set; }
}

internal interface IStatsSource
{
    Svelto.ECS.DispatchOnSet<bool> statsUpdated { get; }
}

internal interface IItemsDispatcherHolder
{
    Svelto.ECS.DispatchOnSet<IEnumerable<ItemBinding>> GetItemsDispatcher();
}

internal interface IRankSettings
{
    int GetRank();
    void SetRank(int rank);
    int GetTier();
    void SetTier(int tier);
}

internal interface IGuiComponentFactory
{
    void RegisterComponent(string name, Type componentType, Type viewType);
    /// <summary>
    /// The two creation paths take the same data, parent and activate arguments, one keyed by
    /// GUIComponentType and one by a string name.
    /// </summary>
    GuiComponent CreateComponent(Robocraft.GUI.GUIComponentType componentType, CubeData data, GameObject parent, bool activate);
    GuiComponent CreateComponentByName(string name, CubeData data, GameObject parent, bool activate);
}

internal interface IChatChannelInfo
{
    string GetSenderName();
    ChatChannelType GetChannelType();
}

internal interface IMapPanelView
{
    Texture mainTexture { set; }
    Svelto.ECS.DispatchOnSet<bool> showDetailsPanelDispatcher { get; }
    bool detailsPanelVisible { set; }
    bool stopRulesHighlightAnimation { set; }
    string mapFeatures { set; }
}

internal interface IFlagToggle
{
    void SetFlag(bool flag);
    bool GetFlag();
}

internal interface IScreenState : Svelto.ES.Legacy.IComponent
{
    GuiScreens GetCurrentScreen();
    TopBarStyle GetTopBarStyle();
    ShortCutMode GetShortcutMode();
    bool IsOverlayVisible();
    bool IsMenuOpen();
    bool IsHudVisible();
    BattleEndState GetActiveCuq();
    bool IsLoading();
    BackgroundData GetBackground();
    bool IsInteractive();
    /// <summary>
    /// SetInteractive is the only setter; every other member of this contract only reads screen
    /// state.
    /// </summary>
    void SetInteractive(bool interactive);
    bool IsBlocked();
}

internal interface IItemSizeSink
{
    void ApplyItemSize(ItemSize itemSize, Dictionary<string, object> parameters);
}

internal interface IRobopassSeasonData
{
    TimeSpan timeRemaining { get; set; }
    int gradesHighestIndex { get; set; }
    int[] xpBetweenGrades { get; set; }
    int[] prices { get; set; }
    string robopassSeasonName { get; set; }
    string robopassSeasonNameKey { get; set; }
    /// <summary>
    /// GradeReward[][] is a jagged array, so each outer entry can hold a different number of
    /// rewards.
    /// </summary>
    GradeReward[][] gradesRewards { get; set; }
    Svelto.ECS.DispatchOnSet<bool> dataUpdated { get; }
    bool isValidSeason { get; set; }
}

internal interface IDispatcherBundle
{
    int GetLevel();
    void SetLevel(int level);
    Svelto.ECS.DispatchOnSet<bool> GetActiveDispatcher();
    int GetIndex();
    void SetIndex(int index);
    Svelto.ECS.DispatchOnSet<float> GetSpeedDispatcher();
}

internal interface ITutorialController
{
    void ShowScreen(TutorialScreenBase screen);
    void HideScreen();
    void Skip();
    bool IsComplete();
    /// <summary>
    /// Returns an IEnumerator so the caller steps the sequence, for example as a Unity coroutine,
    /// with IsRunning and IsComplete queried separately.
    /// </summary>
    IEnumerator RunSequence();
    bool IsRunning();
}

internal interface IButtonView
{
    string Sprite { get; }
    string NameText { get; }
    bool StateSelected { set; }
    /// <summary>
    /// Sprite and NameText are read-only, StateSelected is write-only, and clicks come out through
    /// ButtonClick.
    /// </summary>
    Svelto.ECS.DispatchOnChange<bool> ButtonClick { get; }
}
