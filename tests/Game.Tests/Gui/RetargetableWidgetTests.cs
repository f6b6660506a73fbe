/*
 * Builds retargetable sprite and particle entities from the holders under a screen object. The
 * test checks that the sprite rules pair rule names with configurations by index and drop any name
 * without a partner. Retargeting then changes the sprite's name and the particle object's scale.
 */
using EnginesGUI;
using UnityEngine;
using Xunit;

public class RetargetableWidgetTests
{
    [Fact]
    public void ScreenHoldersBuildRetargetableEntitiesWhoseRulesRetargetTheSpriteAndTheParticle()
    {
        using GuiScene scene = new GuiScene();
        GameObject screen = scene.Make("screen");
        // The sprite object starts inactive so its rule fields are set before activation runs
        // Awake.
        GameObject spriteObject = scene.Make("sprite", screen, false);
        spriteObject.AddComponent<RetargetableSpriteEntityDescriptorHolder>();
        UISprite sprite = spriteObject.AddComponent<UISprite>();
        spriteObject.AddComponent<RetargetableSpriteComponentImplementor>();
        RetargetableSpriteSpecificationComponentImplementor spriteRules = spriteObject.AddComponent<RetargetableSpriteSpecificationComponentImplementor>();
        // Three rule names but two configurations: "unpaired" has no partner, so GetRuleCount
        // reports 2.
        GuiScene.Set(spriteRules, "ruleNames", new[] { "wide", "tall", "unpaired" });
        GuiScene.Set(spriteRules, "configurations", new[] { "wide_bg", "tall_bg" });
        spriteObject.SetActive(true);
        GameObject particleObject = scene.Make("particle", screen);
        particleObject.AddComponent<RetargetableParticleEntityDescriptorHolder>();
        particleObject.AddComponent<ParticleSystem>();
        particleObject.AddComponent<RetargetableParticleComponentImplementor>();
        RetargetableParticleSpecificationComponentImplementor particleRules = particleObject.AddComponent<RetargetableParticleSpecificationComponentImplementor>();
        GuiScene.Set(particleRules, "ruleNames", new[] { "tall" });
        GuiScene.Set(particleRules, "configurations", new[] { new ParticleConfiguration { scale = new Vector3(2f, 3f, 1f) } });

        // Creates entities for the holders under the screen; one frame submits them so they can be
        // queried by instance id.
        ScreenEntityBuilder.BuildScreenEntities(scene.Root.GenerateEntityFactory(), screen, null);
        GuiScene.Frames();

        RetargetableSpriteEntityView spriteView = scene.Root.entityViewsDB.QueryEntityView<RetargetableSpriteEntityView>(spriteObject.GetInstanceID());
        Assert.Equal(2, spriteView.rules.GetRuleCount());
        Assert.True(spriteView.rules.SpriteTargetForRule("tall", out string spriteName));
        spriteView.retargetable.Retarget(spriteName);
        Assert.Equal("tall_bg", sprite.spriteName);
        Assert.False(spriteView.rules.SpriteTargetForRule("unpaired", out spriteName));
        // A rule without a configuration returns false and sets the out name to null.
        Assert.Null(spriteName);
        BaseSlotEntityView particleView = scene.Root.entityViewsDB.QueryEntityView<BaseSlotEntityView>(particleObject.GetInstanceID());
        Assert.True(particleRules.ParticleTargetForRule("tall", out ParticleConfiguration configuration));
        particleView.Base.Retarget(configuration);
        // The configuration's scale ends up as the particle object's localScale.
        Assert.Equal(new Vector3(2f, 3f, 1f), particleObject.transform.localScale);
    }
}
