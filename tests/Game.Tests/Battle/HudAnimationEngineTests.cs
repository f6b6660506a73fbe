/*
 * Builds an item label under the context, with its animation, title and counter labels and its
 * clip times wired in through reflection. It then dispatches a Nano count change from 10 to 30 and
 * runs frames to watch the counter.
 */
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class HudAnimationEngineTests
{
    [Fact]
    public void ACountChangeCountsTheSceneItemLabelUpOverItsClipUnlessItsPanelIsHidden()
    {
        ItemLabelImplementor itemLabel = null;
        UILabel title = null, counter = null;
        using BattleScene scene = new BattleScene(context =>
        {
            itemLabel = BattleScene.Add(context, "item label", typeof(ItemLabelEntityDescriptorHolder), typeof(ItemLabelImplementor), typeof(Animation)).GetComponent<ItemLabelImplementor>();
            title = BattleScene.Add(itemLabel.gameObject, "title", typeof(UILabel)).GetComponent<UILabel>();
            counter = BattleScene.Add(itemLabel.gameObject, "counter", typeof(UILabel)).GetComponent<UILabel>();
            foreach ((string field, object value) in new (string, object)[] { ("_animation", itemLabel.GetComponent<Animation>()), ("_titleLabel", title), ("_counterLabel", counter),
                ("_startTime", 0.1f), ("_endTime", 0.2f), ("_animationCurve", AnimationCurve.Linear(0f, 0f, 1f, 1f)) })
                GuiScene.Set(itemLabel, field, value);
        });
        ItemCountChange change = new ItemCountChange { fromValue = 10, toValue = 30, category = ItemCategory.Nano };
        scene.Build<Observable<ItemCountChange>>().Dispatch(ref change);
        Assert.Equal("115466004", title.text);
        // The title is set immediately, while the counter starts at the from value.
        Assert.Equal("10", counter.text);
        itemLabel.isShown.value = true;
        itemLabel.isShown.value = false;
        // Showing and then hiding the label during the count leaves the counter at 10 after 40
        // frames.
        BattleScene.Run(40);
        Assert.Equal("10", counter.text);

        scene.Build<Observable<ItemCountChange>>().Dispatch(ref change);
        BattleScene.Run(40);
        // A second dispatch counts up to 30 within 40 frames of 0.02 s, well past the clip's end
        // time of 0.2.
        Assert.Equal("30", counter.text);
    }
}
