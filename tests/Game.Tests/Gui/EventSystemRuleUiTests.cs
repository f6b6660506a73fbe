/*
 * Checks that MapRuleIcon switches its label, icon and description between a greyed disabled look
 * and a normal look through the AnimatedColor and AnimatedAlpha components on them. The rule's
 * private fields are set by name, and CacheComponents is called before any setter. A frame is run
 * after each change so the animated values are applied before they are read.
 */
using EventSystem.GUI.DataStructures;
using UnityEngine;
using Xunit;

public class EventSystemRuleUiTests
{
    [Fact]
    public void MapRuleIconGreysItsLabelAndIconAndHidesItsDescriptionWhenTheRuleIsDisabled()
    {
        using GuiScene scene = new GuiScene();
        GameObject root = scene.Make("rule");
        UILabel ruleLabel = scene.Add<UILabel>("label", root);
        ruleLabel.gameObject.AddComponent<AnimatedColor>();
        UILabel description = scene.Add<UILabel>("description", root);
        description.gameObject.AddComponent<AnimatedAlpha>();
        UISprite icon = scene.Add<UISprite>("icon", root);
        icon.gameObject.AddComponent<AnimatedColor>();
        UISprite hover = scene.Add<UISprite>("hover", root);
        MapRuleIcon rule = new MapRuleIcon();
        GuiScene.Set(rule, "_colorRuleLabel", ruleLabel.GetComponent<AnimatedColor>());
        GuiScene.Set(rule, "_ruleDescription", description.gameObject);
        GuiScene.Set(rule, "_ruleIcon", icon.gameObject);
        GuiScene.Set(rule, "_ruleIconHover", hover.gameObject);
        // Called once all four fields are set and before any setter.
        rule.CacheComponents();

        rule.SetRuleDisabled(true);
        rule.SetRuleIconSprite("gravity_low");
        rule.SetRuleDescriptionText("low gravity");
        GuiScene.Frames();
        // The disabled grey is 0.294 on every channel, and the description fades to alpha 0.
        Color grey = new Color(0.294f, 0.294f, 0.294f);
        Assert.Equal((grey, grey, 0f), (ruleLabel.color, icon.color, description.alpha));
        // The icon's sprite name is also copied to the hover sprite.
        Assert.Equal(("gravity_low", "gravity_low", "low gravity"), (icon.spriteName, hover.spriteName, description.text));

        rule.SetRuleDisabled(false);
        GuiScene.Frames();
        // Re-enabling restores white and full alpha.
        Assert.Equal((Color.white, Color.white, 1f), (ruleLabel.color, icon.color, description.alpha));
    }
}
