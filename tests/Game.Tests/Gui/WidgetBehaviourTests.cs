/*
 * Checks three small GUI behaviours. Setting a slot's title and value writes the labels of both
 * variants, while only the active one shows. After ten frames of 0.05 seconds, a pulse has moved
 * an anchor, a writer has set a material float, and an animator started on activation is in its
 * state.
 */
using UnityEngine;
using Xunit;

public class WidgetBehaviourTests
{
    [Fact]
    public void AdvanceSlotShowsOneVariantAndKeepsBothVariantsTexts()
    {
        using GuiScene scene = new GuiScene();
        HUDAdvanceSlot slot = scene.Add<HUDAdvanceSlot>("slot");
        slot.normal = scene.Make("normal", slot.gameObject);
        slot.indented = scene.Make("indented", slot.gameObject);
        slot.normalTitle = scene.Add<UILabel>("title", slot.normal);
        slot.normalValue = scene.Add<UILabel>("value", slot.normal);
        slot.indentedTitle = scene.Add<UILabel>("title", slot.indented);
        slot.indentedValue = scene.Add<UILabel>("value", slot.indented);

        slot.SetTitle("Armour");
        slot.SetValue("12");
        // Indenting after the texts are set only switches which child is active.
        slot.SetIsIndented(true);

        Assert.Equal((false, true), (slot.normal.activeSelf, slot.indented.activeSelf));
        Assert.Equal(("Armour", "12", "Armour", "12"), (slot.normalTitle.text, slot.normalValue.text, slot.indentedTitle.text, slot.indentedValue.text));
    }

    [Fact]
    public void FrameDrivenWidgetsOscillateTheAnchorWriteTheMaterialAndReplayTheirAnimation()
    {
        using GuiScene scene = new GuiScene();
        SimpleWidgetAnchorAnimation pulse = scene.Add<SimpleWidgetAnchorAnimation>("pulse");
        pulse.Target = pulse.gameObject.AddComponent<UISprite>();
        SetMaterialFloatParameter writer = scene.Add<SetMaterialFloatParameter>("writer");
        writer.material = new Material((Shader)null);
        writer.material.SetFloat("_Glow", 0f);
        writer.parameter = "_Glow";
        writer.value = 0.7f;
        // Kept inactive through the frames, so the starter plays its state when the object is
        // activated.
        GameObject animated = scene.Make("animated", null, false);
        Animator animator = animated.AddComponent<Animator>();
        animated.AddComponent<SimpleAnimStarter>().stateName = "Intro";

        GuiScene.Frames(10, 0.05f);
        animated.SetActive(true);

        // After 0.5 seconds the anchor is 1 + 0.2 × sin(0.5 × 4), about 1.182, compared to four
        // decimals.
        Assert.Equal(1f + 0.2f * Mathf.Sin(0.5f * 4f), pulse.Target.rightAnchor.relative, 4);
        // The writer replaces the 0 set above with its value 0.7.
        Assert.Equal(0.7f, writer.material.GetFloat("_Glow"));
        Assert.Equal(Animator.StringToHash("Intro"), animator.currentStateHash);
    }
}
