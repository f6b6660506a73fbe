/*
 * Passes a selection flag on to an interface blur effect, and does nothing while no effect is
 * assigned.
 */
using Rewired.UI.ControlMapper;
using UnityEngine;
using Utility;

sealed class BlurEffectToggle
{
    public InterfaceBlurEffect InterfaceBlurEffect;

    public void SetBlurEnabled(bool isSelected)
    {
        if (InterfaceBlurEffect != null)
        {
            InterfaceBlurEffect.EnableEffects(isSelected);
        }
    }
}
