/*
 * Keeps a health fraction for each of three slots, fed by an observer callback that is registered
 * on construction and removed in OnFrameworkDestroyed. UpdateDisplay chooses the slot and capture
 * state to show; after that, health changes for that slot update the widget live. SetWidget must
 * run before UpdateDisplay and before any change at the shown slot, since both use the widget.
 */
using Fabric;
using Simulation;
using Svelto.Observer.InterNamespace;
using Svelto.Context;
using UnityEngine;
using Utility;

sealed class HealthDisplayController : IWaitForFrameworkDestruction
{
    readonly BattleArenaHealthObserver healthObserver;

    CaptureState currentType;

    HUDBattleArenaWidget widget;

    /// <summary>
    /// Indexed by both changedIndex and currentIndex, so each must lie between 0 and 2.
    /// </summary>
    readonly float[] healthPercents = new float[3];

    int currentIndex = -1;
    
    internal HealthDisplayController(BattleArenaHealthObserver clientHealthObserver)
    {
        healthObserver = clientHealthObserver;

        clientHealthObserver.AddAction(OnHealthChanged);
    }

    public void OnFrameworkDestroyed()
    {
        healthObserver.RemoveAction(OnHealthChanged);
    }

    internal void SetWidget(HUDBattleArenaWidget arenaWidget)
    {
        widget = arenaWidget;
        arenaWidget.InitHudWidget();
    }

    internal void UpdateDisplay(bool thisToggleActive, CaptureState type, int index)
    {
        currentIndex = index;

        if (thisToggleActive)
        {
            widget.sliderContainer.SetActive(type != CaptureState.PlayerBase);

            // The stored fraction is pushed only when the widget was hidden, with false passed for
            // the flag that OnHealthChanged passes as true.
            if (!widget.gameObject.activeSelf) {
                var percent = healthPercents[currentIndex];
                widget.SetHealthPercent(percent, false);

                EventManager.Instance.SetParameter(StringLookup.iiz(115433957), StringLookup.iiz(115433984), percent, widget.gameObject);
            }

            // currentType starts at the enum's default value, so a first call that uses that value
            // sets no label.
            if (currentType != type) {
                var label = GetAlertText(type);

                widget.SetExtraInfoLabel(label);

                currentType = type;
            }
        }

        widget.Show(thisToggleActive);
    }

    static string GetAlertText(CaptureState type)
    {
        var key = type == CaptureState.PlayerVehicle
            ? StringLookup.iiz(115433743)
            : StringLookup.iiz(115433754);

        return StringTableBase<StringTable>.Instance.GetString(key);
    }

    void OnHealthChanged(ref IndexedHealthChange data)
    {
        // For example, 50 of 200 health stores 0.25; every slot is recorded even when it is not
        // being shown.
        healthPercents[data.changedIndex] = data.currentHealth / data.maxHealth;

        // PlayerBase hides the slider, so changes in that state only update the stored value.
        if (data.changedIndex != currentIndex || currentType == CaptureState.PlayerBase)
            return;

        var percent = healthPercents[currentIndex];
        
        widget.SetHealthPercent(percent, true);
        EventManager.Instance.SetParameter(StringLookup.iiz(115433957), StringLookup.iiz(115433984), percent, widget.gameObject);
    }
}
