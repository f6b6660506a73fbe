/*
 * Exercises CustomGameScreen inside a HostStart program. Start registers replies for a room with
 * the given host, chat permission and allowed maps, then returns a HostStart whose callback builds
 * the screen under the context it is handed. The fields keep what that callback builds, so tests
 * can inspect popups, chat decoration and sliders after Show navigates to the screen. The user
 * starts logged in as guest, so host-only controls stay disabled until a test logs in as the host
 * and shows the screen again.
 */
using System.Collections.Generic;
using Mothership;
using Robocraft.GUI;
using UnityEngine;
using Xunit;

// The custom game screen as the garage's scene carries it, through the program as host/ starts it.
public class CustomGameScreenTests
{
    /// <summary>
    /// Sliders keyed by the room option name each one was built for.
    /// </summary>
    readonly Dictionary<string, UIProgressBar> _bars = new Dictionary<string, UIProgressBar>();
    UIPopupList _modes, _visibilities;
    GameObject _chat;

    // The screen with its mode and map-visibility popups and three option sliders, the room's host answered.
    HostStart Start(GuiScene scene, string host)
    {
        GuiScene.Login("guest");
        scene.Answer(WebServicesOperationCode.GameModeSelection, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Room, GuiScene.RoomOf(host, "GameTimeValue", "15", "GameModeType", "Pit") }, { (byte)WebServicesParameterCode.Result, 0 } });
        scene.Answer(WebServicesOperationCode.CustomGameChat, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Result, true } });
        scene.Answer(WebServicesOperationCode.AllowedMaps, new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.AllowedMaps, new Dictionary<int, string[]> { { (int)GameModeType.Pit, new[] { "m1" } }, { (int)GameModeType.TeamDeathmatch, new[] { "m2" } } } },
            { (byte)WebServicesParameterCode.MapNameStrings, new Dictionary<string, string>() },
        });
        // Nothing is built until HostStart calls back; the root is created inactive so all fields
        // are set before its components wake.
        return new HostStart(3, context =>
        {
            GameObject root = scene.Make("custom game screen", context, false);
            CustomGameScreen screen = root.AddComponent<CustomGameScreen>();
            _chat = scene.Make("chat", root, false);
            GuiScene.Set(screen, "scrollView", scene.Add<UIScrollView>("scroll", root));
            GuiScene.Set(screen, "optionsTable", scene.Add<UITable>("options", root));
            GuiScene.Set(screen, "chatDecoration", _chat);
            _modes = scene.Wired<GameModeChoiceFilterView>(root, "_popupListLabel", scene.Add<UILabel>("label", root), "TargetWithButtonsToDisable", root).popupList;
            _visibilities = scene.Wired<MapVisibilityChoiceFilterView>(root, "_popupListLabel", scene.Add<UILabel>("label", root)).popupList;
            // Each option slider gets a GenericSliderComponentView bound to its progress bar
            // before the root itself is activated.
            foreach (string option in new[] { "GameTimeValue", "CaptureEliminationTimeValue", "CaptureSegmentMemoryYesNo" })
            {
                GameObject slider = scene.Make(option, root, false);
                _bars[option] = slider.AddComponent<UIProgressBar>();
                GuiScene.Set(slider.AddComponent<GenericSliderComponentView>(), "slider", _bars[option]);
                slider.SetActive(true);
            }
            root.SetActive(true);
        });
    }

    static void Show(HostStart start)
    {
        // The screen opens through the program's navigation service, and five frames give the
        // popup loads time to finish.
        start.Root.navigationService.ShowScreen(GuiScreens.CustomGameScreen);
        GuiScene.Frames(5);
    }

    [Fact]
    public void ShowingTheScreenFillsItsModeAndMapVisibilityPopups()
    {
        using GuiScene scene = new GuiScene();
        using HostStart start = Start(scene, "host");
        // Popups are not filled until the screen is shown.
        Assert.Empty(_modes.items);

        Show(start);

        // Pit is listed as mode_pitBattle ahead of TeamDeathmatch; both have one allowed map.
        Assert.Equal(new[] { "mode_pitBattle", "mode_teamDeathmatch" }, _modes.items);
        string generic = StringLookup.iiz(115372591);
        Assert.Equal(new[] { generic + "Good", generic + "Poor", generic + "VeryPoor" }, _visibilities.items);
    }

    [Fact]
    public void TheScreenShowsTheRoomsSettingsToItsHostAndTheOptionsOfEachMode()
    {
        using GuiScene scene = new GuiScene();
        using HostStart start = Start(scene, "host");
        bool[] Shown() { return new[] { _bars["GameTimeValue"].gameObject.activeSelf, _bars["CaptureEliminationTimeValue"].gameObject.activeSelf, _bars["CaptureSegmentMemoryYesNo"].gameObject.activeSelf }; }

        Show(start);
        // After the screen opens, the time slider reads 0.4 for the room's GameTimeValue of 15.
        Assert.Equal(0.4f, _bars["GameTimeValue"].value, 4);
        Assert.True(_chat.activeSelf);
        // The logged-in guest is not the room's host, so every slider view is disabled.
        Assert.All(_bars.Values, bar => Assert.False(bar.GetComponent<GenericSliderComponentView>().enabled));
        GameModeCommandDispatcher modes = start.Build<GameModeCommandDispatcher>();
        GameModeType mode = GameModeType.Pit;
        // Pit hides all three option sliders, SuddenDeath shows the two time sliders, and
        // BattleArena shows game time and segment memory.
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { false, false, false }, Shown());
        mode = GameModeType.SuddenDeath;
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { true, true, false }, Shown());
        mode = GameModeType.BattleArena;
        modes.Dispatch(ref mode);
        Assert.Equal(new[] { true, false, true }, Shown());

        // Logging in as the host, popping the navigation state and showing again makes the screen
        // re-read host rights, enabling every slider.
        GuiScene.Login("host");
        start.Build<IInputService>().PopCurrentNavigationState(true);
        Show(start);
        Assert.All(_bars.Values, bar => Assert.True(bar.GetComponent<GenericSliderComponentView>().enabled));
    }
}
