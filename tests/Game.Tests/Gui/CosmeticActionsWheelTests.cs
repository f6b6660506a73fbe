/*
 * Builds a wheel slot in code and checks which button clicks pulse the slot's dispatchers and how
 * the hover and enabled flags reach the active slot's button.
 */
using System.Collections.Generic;
using Game.GUI.CosmeticActions.Shared;
using UnityEngine;
using Xunit;

public class CosmeticActionsWheelTests
{
    [Fact]
    public void SlotClicksPulseTheirDispatchersFromTheFirstEnabledButtonAndDriveTheActiveSlotsButtons()
    {
        using GuiScene scene = new GuiScene();
        // The slot stays inactive until its private references are set, so activation already sees
        // them.
        GameObject slot = scene.Make("slot", null, false);
        UIButton disabledButton = slot.AddComponent<UIButton>();
        disabledButton.enabled = false;
        UIButton button = slot.AddComponent<UIButton>();
        GameObject active = scene.Make("active", slot);
        UIButton activeButton = active.AddComponent<UIButton>();
        UIButton delete = scene.Add<UIButton>("delete", slot);
        CosmeticActionsWheelSlotImplementor implementor = slot.AddComponent<CosmeticActionsWheelSlotImplementor>();
        GuiScene.Set(implementor, "_activeSlot", active);
        GuiScene.Set(implementor, "_deleteContentButton", delete);
        slot.SetActive(true);
        // 5 is the slot id that appears in every pulse below.
        implementor.Initialize(5, false, 2);
        List<string> pulses = new List<string>();
        implementor.ButtonClick.NotifyOnValueSet((id, v) => pulses.Add("click " + id + " " + v));
        implementor.DeleteSlotContentClick.NotifyOnValueSet((id, v) => pulses.Add("delete " + id + " " + v));

        button.OnClick();
        disabledButton.enabled = true;
        // The disabled button was passed over when the slot was set up, so clicking it after
        // enabling adds nothing: the log holds one click pair, not two.
        disabledButton.OnClick();
        delete.OnClick();
        implementor.ButtonHovered = true;
        Assert.Equal(UIButtonColor.State.Hover, activeButton.state);
        implementor.ButtonEnabled = false;

        // Each click pulses true and then false.
        Assert.Equal(new[] { "click 5 True", "click 5 False", "delete 5 True", "delete 5 False" }, pulses);
        Assert.False(activeButton.isEnabled);
        // Only the active slot's button follows ButtonEnabled; the slot's own button stays
        // enabled.
        Assert.True(button.isEnabled);
        implementor.DeleteSlotButtonGameObjectActive = false;
        Assert.False(delete.gameObject.activeSelf);
    }
}
