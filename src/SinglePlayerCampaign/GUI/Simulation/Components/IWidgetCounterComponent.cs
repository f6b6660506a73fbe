/*
 * Widget counter with a readable and writable maximum and a write-only current value.
 */
namespace SinglePlayerCampaign.GUI.Simulation.Components
{
    public interface IWidgetCounterComponent
    {
        int WidgetCounterMaxValue { set; get; }
        int WidgetCounterValue { set; }
    }
}
