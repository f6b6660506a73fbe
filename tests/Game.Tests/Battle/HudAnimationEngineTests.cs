using Svelto.ECS;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class HudAnimationEngineTests
{
    sealed class Ui : IButtonPressState, ViewComponent2, IVisibilityState, IAnimationComponent, ILabelComponent, IItemCounterComponent
    {
        public DispatchOnChange<bool> buttonPressed { get; } = new DispatchOnChange<bool>(1);
        public GameObject referencedGO { get; } = new GameObject();
        public DispatchOnChange<bool> isShown { get; } = new DispatchOnChange<bool>(1);
        public Animation animation { get; } = new GameObject().AddComponent<Animation>();
        public string label { get; set; }
        public string text;
        public string labelText { set { text = value; } }
        public float startTime { get; } = 0.1f;
        public float endTime { get; } = 0.2f;
        public AnimationCurve animationCurve { get; } = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    }

    [Fact]
    public void TheNoticeButtonHidesWhenPressedAndStaysHiddenOnceDismissed()
    {
        PlayerPrefs.DeleteKey("115391395");
        PlayerPrefs.DeleteKey("115391425");
        using BattleRoot battle = new BattleRoot(new ButtonPressedEngine());
        Ui first = new Ui(), later = new Ui();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(ButtonEntityView)), first);
        BattleRoot.Run(1);
        Assert.True(first.referencedGO.activeSelf);
        first.buttonPressed.value = true;
        Assert.False(first.referencedGO.activeSelf);
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(ButtonEntityView)), later);
        BattleRoot.Run(1);
        Assert.False(later.referencedGO.activeSelf);
        PlayerPrefs.DeleteKey("115391395");
    }

    [Fact]
    public void ACountChangeCountsTheLabelUpOverTheClipAndHidingRewindsIt()
    {
        Observable<ItemCountChange> counts = new Observable<ItemCountChange>();
        using BattleRoot battle = new BattleRoot(new ItemLabelAnimationEngine(new ItemCountObserver(counts)));
        Ui ui = new Ui();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(ItemLabelPanelView), typeof(ItemLabelView)), ui);
        BattleRoot.Run(1);
        ItemCountChange change = new ItemCountChange { fromValue = 10, toValue = 30, category = ItemCategory.Nano };
        counts.Dispatch(ref change);
        Assert.Equal("115466004", ui.label);
        Assert.Equal("10", ui.text);
        BattleRoot.Run(40);
        Assert.Equal("30", ui.text);

        ui.isShown.value = true;
        ui.isShown.value = false;
        Assert.False(ui.animation.isPlaying);
    }
}
