/*
 * Feeds CPU totals from a fake source into the gauge presenter and checks how its bars and style
 * objects react. Capacity is 1000 and the limit 1500; a bay change arrives over the event bus, and
 * while active state is set the bars read zero.
 */
using System;
using Building;
using Mothership.GUI;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class CpuGaugePresenterTests
{
    sealed class Cpu : PowerStateSource
    {
        /// <summary>
        /// Calling total reports a new count to the presenter's listener.
        /// </summary>
        public Action<uint> total = delegate { };
        public uint StatsCapacity() { return 1000; }
        public uint MaxCount() { return 1500; }
        public void SubscribeTotalCount(Action<uint> listener) { total += listener; }
        public void UnsubscribeTotalCount(Action<uint> listener) { total -= listener; }
    }

    [Fact]
    public void GaugeFillsTheNormalBarsUpToTheFirstLimitAndTheMegabotBarBeyondItUntilHidden()
    {
        using GuiScene scene = new GuiScene();
        Cpu cpu = new Cpu();
        IoCContainer container = new IoCContainer();
        container.Bind<PowerStateSource>().AsInstance(cpu);
        container.BindSelf<EventBus>();
        CpuGaugePresenter presenter = container.Inject(new CpuGaugePresenter());
        GameObject root = scene.Make("gauge");
        UIProgressBar current = scene.Add<UIProgressBar>("current", root), bay = scene.Add<UIProgressBar>("bay", root), megabot = scene.Add<UIProgressBar>("megabot", root);
        GameObject megabotStyle = scene.Make("megabot style", root), invalid = scene.Make("invalid", root), megaBay = scene.Make("mega bay", root);
        presenter.SetGauge(scene.Wired<HUDCPUPowerGauge>(root, "currentCpuSlider", current, "bayCpuSlider", bay, "megabotCurrentCpuSlider", megabot,
            "currentCpuLabel", scene.Add<UILabel>("label", root), "megabotStyle", megabotStyle, "invalidStateStyle", invalid, "megaBayStyle", megaBay));

        cpu.total(500);
        // 500 of a 1000 capacity fills the normal bar to 0.5.
        Assert.Equal((0.5f, 0f, 0f, false), (current.value, bay.value, megabot.value, megabotStyle.activeSelf));
        container.Build<EventBus>().SelectBay(0, new BayChangedEvent { bonusCpu = 1200 });
        Assert.Equal((0.5f, 0.4f, true), (current.value, bay.value, megaBay.activeSelf));
        cpu.total(1250);
        // 1250 caps the normal and bay bars at 1, and the 250 above capacity over the 500 between
        // 1000 and 1500 puts the megabot bar at 0.5.
        Assert.Equal((1f, 1f, 0.5f, true, false), (current.value, bay.value, megabot.value, megabotStyle.activeSelf, invalid.activeSelf));
        cpu.total(1600);
        // 1600 is past the 1500 limit, so the invalid style shows.
        Assert.True(invalid.activeSelf);
        presenter.SetActiveState(true);
        cpu.total(900);
        // While active state is set, a total of 900 leaves the bars at 0 and the invalid style
        // hidden.
        Assert.Equal((0f, 0f, false), (current.value, megabot.value, invalid.activeSelf));
        presenter.SetActiveState(false);
        cpu.total(900);
        // Clearing it lets 900 show again as 900 of 1000.
        Assert.Equal(0.9f, current.value, 4);
    }
}
