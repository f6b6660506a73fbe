/*
 * Drives HealthDisplayController through an Observable of indexed health changes while it feeds a
 * wired HUDBattleArenaWidget. The test checks that the widget stays hidden until UpdateDisplay
 * selects a target, then shows that target's cached health. Only the selected index moves the
 * sound parameter and the bar, and the bar eases over frames.
 */
using Fabric;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class HealthDisplayControllerTests
{
    [Fact]
    public void ArenaWidgetShowsTheSelectedTargetsCachedHealthAndEasesTowardsItsChanges()
    {
        using GuiScene scene = new GuiScene();
        Observable<IndexedHealthChange> health = new Observable<IndexedHealthChange>();
        HealthDisplayController controller = new HealthDisplayController(new BattleArenaHealthObserver(health));
        GameObject root = scene.Make("hud");
        UIProgressBar bar = scene.Add<UIProgressBar>("bar", root);
        UILabel alert = scene.Add<UILabel>("alert", root);
        HUDBattleArenaWidget widget = scene.Wired<HUDBattleArenaWidget>(root, "healthBar", bar, "extraInfoLabel", alert);
        widget.sliderContainer = scene.Make("slider", widget.gameObject);
        controller.SetWidget(widget);
        // Maximum health is always 60, so 30 gives 0.5 and 15 gives 0.25.
        void Health(int index, float current) { IndexedHealthChange change = new IndexedHealthChange(index, current, 60f); health.Dispatch(ref change); }
        float Sound() { return EventManager.Instance.GetParameter(StringLookup.iiz(115433957), StringLookup.iiz(115433984), widget.gameObject); }

        Health(1, 30f);
        Assert.False(widget.gameObject.activeSelf);
        controller.UpdateDisplay(true, CaptureState.PlayerVehicle, 1);
        Assert.Equal((0.5f, 0.5f, true), (bar.value, Sound(), widget.sliderContainer.activeSelf));
        Assert.Equal(StringLookup.iiz(115433743), alert.text);
        Health(1, 15f);
        Health(0, 60f);
        // Right after the drop the sound parameter already reads 0.25 while the bar still shows
        // 0.5. The change for index 0 is ignored while target 1 is selected.
        Assert.Equal((0.5f, 0.25f), (bar.value, Sound()));
        GuiScene.Frames(10, 0.02f);
        // Ten frames of 0.02 s move the bar from 0.5 to 0.3 (compared to three decimals).
        Assert.Equal(0.3f, bar.value, 3);
        GuiScene.Frames(10, 0.02f);
        controller.UpdateDisplay(true, CaptureState.PlayerBase, 0);
        Health(0, 30f);
        // Selecting a base target hides the slider.
        Assert.Equal((0.25f, false), (bar.value, widget.sliderContainer.activeSelf));
        Assert.Equal(StringLookup.iiz(115433754), alert.text);
        controller.UpdateDisplay(false, CaptureState.PlayerBase, 0);
        Assert.False(widget.gameObject.activeSelf);
    }
}
