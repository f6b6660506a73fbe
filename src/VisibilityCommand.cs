/*
 * SetVisible stores a flag, and Execute passes it to four injected panels in a fixed order, each
 * through its own method. If SetVisible was never called, the flag is false.
 */
using Scoring;
using Svelto.Command;
using Svelto.IoC;

sealed class VisibilityCommand : ICommand
{
    [Inject]
    internal CpuGaugePresenter PrimaryPanel
    {
        private get;

        set;
    }

    [Inject]
    internal cqe SecondaryPanel
    {
        private get;

        set;
    }

    [Inject]
    internal HudSpeedEngine TertiaryPanel
    {
        private get;

        set;
    }

    [Inject]
    gzs FourthPanel
    {
        get;

        set;
    }

    public ICommand SetVisible(bool isVisible)
    {
        visible = isVisible;
        return this;
    }

    public void Execute()
    {
        PrimaryPanel.SetActiveState(visible);
        SecondaryPanel.SetVisible(visible);
        TertiaryPanel.OnPowerStateChanged(visible);
        FourthPanel.SetVisible(visible);
    }

    bool visible;
}
