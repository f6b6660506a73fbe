using UnityEngine;
using Xunit;

public class StartToItsEndTests
{
    [Fact]
    public void TheStartBuildsItsPrefabsAndTellsTheFrameworkInitializationListeners()
    {
        using HostStart start = new HostStart();
        // The error dialogue is built and bound: the start's "no server" failures open it.
        Assert.True(HostStart.Live(StringLookup.iiz(115376744) + "(Clone)").GetComponent<GenericErrorDialogue>().isOpen);
        Assert.NotNull(HostStart.Live(StringLookup.Get(115372990) + "(Clone)"));
        Assert.NotNull(HostStart.Live(StringLookup.GetString(115392243) + "(Clone)"));
        // The lifecycle and BattleStatsPresenter (which builds its view) are told, and the listeners after them.
        Assert.True(start.Build<IFrameworkLifecycle>().aycp() > 0f);
        Assert.NotNull(HostStart.Live(StringLookup.Get(115416903) + "(Clone)"));
    }
}
