/*
 * Holds two editor preferences, a center-of-mass flag and an invert-axis flag. Both load from
 * PlayerPrefs at construction, where a stored 1 means true and the defaults are off and on.
 * Center-of-mass changes go through ApplyCenterOfMass, which saves the flag and notifies
 * listeners. The invert flag is saved only by SavePreferences and has no listeners.
 */
using System;
using UnityEngine;

internal sealed class TutorialProgressTracker : SettingsBase, IComponentBase, Svelto.ES.Legacy.IComponent
{
    bool centerOfMass;
    bool invertAxis;

    Action<bool> onCenterOfMassChanged = delegate { };

    public TutorialProgressTracker()
    {
        SetCenterOfMass(PlayerPrefs.GetInt(StringLookup.Get(115394781), 0) == 1);
        SetInvertAxis(PlayerPrefs.GetInt(StringLookup.Get(115394812), 1) == 1);
    }

    public bool IsCenterOfMass()
    {
        return centerOfMass;
    }

    void SetCenterOfMass(bool value)
    {
        centerOfMass = value;
    }

    public bool IsInvertAxis()
    {
        return invertAxis;
    }

    void SetInvertAxis(bool value)
    {
        invertAxis = value;
    }

    public void AddListener(Action<bool> listener)
    {
        onCenterOfMassChanged += listener;
    }

    public void RemoveListener(Action<bool> listener)
    {
        onCenterOfMassChanged -= listener;
    }

    public void HandleEditingInput(IEditingInputState input)
    {
        // The toggle fires only when the axis is exactly 1. Resetting the axis to 0 consumes the
        // press, so one press toggles once.
        if (input[EditingInputAxis.TOGGLE_CENTER_OF_MASS] == 1f)
        {
            ToggleCenterOfMass();
            input.SetAxis(EditingInputAxis.TOGGLE_CENTER_OF_MASS, 0f);
        }
    }

    public void SavePreferences(bool showCenterOfMass, bool invert)
    {
        ApplyCenterOfMass(showCenterOfMass);
        SetInvertAxis(invert);
        PlayerPrefs.SetInt(StringLookup.Get(115394812), invert ? 1 : 0);
    }

    void ApplyCenterOfMass(bool value)
    {
        SetCenterOfMass(value);
        PlayerPrefs.SetInt(StringLookup.Get(115394781), value ? 1 : 0);
        onCenterOfMassChanged(value);
    }

    /// <summary>
    /// Flips the flag and then applies the flipped value, so PlayerPrefs and listeners get the new
    /// state.
    /// </summary>
    void ToggleCenterOfMass()
    {
        SetCenterOfMass(!IsCenterOfMass());
        ApplyCenterOfMass(IsCenterOfMass());
    }

    /// <summary>
    /// Listeners are notified and the value saved even when the flag was already false.
    /// </summary>
    public void ClearCenterOfMass()
    {
        SetCenterOfMass(false);
        ApplyCenterOfMass(IsCenterOfMass());
    }
}
