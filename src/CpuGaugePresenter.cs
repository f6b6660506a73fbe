/*
 * Drives a HUD CPU gauge from two sources: total-CPU changes from the power-state source and bay
 * changes from the event bus. Either event stores its value and calls UpdateGauge. UpdateGauge
 * restarts a DOTween sequence that animates the displayed value toward the current CPU, and it
 * sets the labels and styles immediately. While the tween runs, SetDisplayedCpu splits the value
 * between the normal and megabot sliders, with StatsCapacity as the boundary. SetGauge must be
 * called before any event arrives, because every update reads the gauge.
 */
using Building;
using System.Linq;
using System.Globalization;
using Svelto.Context;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

internal sealed class CpuGaugePresenter : IInitialize, IWaitForFrameworkDestruction
{
    [Inject]
    internal PowerStateSource PowerState { private get; set; }

    [Inject]
    internal EventBus Bus { private get; set; }

    private Mothership.GUI.HUDCPUPowerGauge gauge;

    private uint currentCpu;

    private float displayedCpu;

    private int bayCpu;

    private DG.Tweening.Sequence sequence;

    /// <summary>
    /// Runs after injection, so Subscribe can use both injected sources. The first sequence exists
    /// only so that UpdateGauge has something to kill.
    /// </summary>
    void Svelto.IoC.IInitialize.OnDependenciesInjected()
    {
        sequence = DG.Tweening.DOTween.Sequence();
        Subscribe();
    }

    public void Refresh()
    {
        OnCpuChanged(0);
    }

    private void Subscribe()
    {
        PowerState.SubscribeTotalCount(new System.Action<uint>(OnCpuChanged));
        Bus.AddBayChangedListener(new System.Action<BayChangedEvent>(OnBayChanged));
    }

    public void OnFrameworkDestroyed()
    {
        Unsubscribe();
    }

    private void Unsubscribe()
    {
        // New delegates built over the same method and target compare equal, so these calls remove
        // the handlers that Subscribe added.
        PowerState.UnsubscribeTotalCount(new System.Action<uint>(OnCpuChanged));
        Bus.RemoveBayChangedListener(new System.Action<BayChangedEvent>(OnBayChanged));
    }

    internal void SetGauge(Mothership.GUI.HUDCPUPowerGauge value)
    {
        gauge = value;
    }

    internal void SetActiveState(bool value)
    {
        if(value)
        {
            Unsubscribe();
            OnCpuChanged(0);
        }
        else
        {
            Subscribe();
        }
    }

    private void OnCpuChanged(uint cpu)
    {
        currentCpu = cpu;
        UpdateGauge();
    }

    private void UpdateGauge()
    {
        // The old sequence is killed first so that a tween still running cannot keep writing the
        // sliders after the new one starts.
        DG.Tweening.TweenExtensions.Kill(sequence);
        sequence = DG.Tweening.DOTween.Sequence();
        DG.Tweening.TweenSettingsExtensions.SetRecyclable(sequence, false);
        DG.Tweening.TweenSettingsExtensions.Append(sequence, DG.Tweening.DOTween.To(new DG.Tweening.Core.DOGetter<float>(GetDisplayedCpu), new DG.Tweening.Core.DOSetter<float>(SetDisplayedCpu), (float)currentCpu, gauge.tweenDuration));
        gauge.SetMegabotStyle(currentCpu > PowerState.StatsCapacity());
        gauge.SetCurrentCpuLabel(currentCpu.ToString(StringLookup.iiz(115389389), global::System.Globalization.CultureInfo.InvariantCulture) + StringLookup.iiz(115389382) + bayCpu.ToString(StringLookup.iiz(115389389), global::System.Globalization.CultureInfo.InvariantCulture));
        gauge.SetCurrentCpuSliderInvalidState(currentCpu > PowerState.MaxCount());
    }

    private void SetDisplayedCpu(float value)
    {
        // Above StatsCapacity, the normal and bay sliders are pinned full and only the megabot
        // slider moves.
        if(value > (float)PowerState.StatsCapacity())
        {
            gauge.CurrentCpuSliderValue = 1f;
            gauge.BayCpuSliderValue = 1f;
            gauge.MegabotCurrentCpuSliderValue = ToSliderValue(value);
        }
        else
        {
            gauge.CurrentCpuSliderValue = ToSliderValue(value);
            gauge.BayCpuSliderValue = ToSliderValue(bayCpu);
            gauge.MegabotCurrentCpuSliderValue = 0f;
        }

        gauge.IsMegaBay = bayCpu > (long)PowerState.StatsCapacity();
        displayedCpu = value;
    }

    private float ToSliderValue(float value)
    {
        if(value > (float)PowerState.StatsCapacity())
        {
            // Example: with StatsCapacity 1000 and MaxCount 2000, a value of 1500 maps to
            // (1500-1000)/(2000-1000) = 0.5. Below capacity, 500 maps to 500/1000 = 0.5.
            return (value - (float)PowerState.StatsCapacity()) / (float)(PowerState.MaxCount() - PowerState.StatsCapacity());
        }

        return value / (float)PowerState.StatsCapacity();
    }

    private void OnBayChanged(BayChangedEvent bayEvent)
    {
        bayCpu = bayEvent.bonusCpu;
        UpdateGauge();
    }

    private float GetDisplayedCpu()
    {
        return displayedCpu;
    }
}
