using System.Collections.Generic;
using Xunit;

public class StartToItsEndTests
{
    [Fact]
    public void TheStartsEndBindsTheErrorDialogueAndTellsTheFrameworkInitializationListeners()
    {
        using GuiScene scene = new GuiScene();
        scene.Answer(WebServicesOperationCode.Rank, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.TopRank, 1000 }, { (byte)WebServicesParameterCode.Rank, 0 } });
        scene.Answer(WebServicesOperationCode.Capacity, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.DefaultCapacity, 2000u }, { (byte)WebServicesParameterCode.SecondCapacity, 1500u }, { (byte)WebServicesParameterCode.ThirdCapacity, 1500u } });
        new RankRequestImpl().Finish();
        // The garage's upload button: its presenter holds the CPU tracker from the start on.
        using HostStart start = new HostStart(5, context =>
        {
            UIButton upload = scene.Add<UIButton>("upload", context);
            scene.Wired<TriggerUploadView>(upload.gameObject, "uploadButton", upload, "errorLabel", scene.Add<UILabel>("error", upload.gameObject));
        });
        ItemCountTracker tracker = (ItemCountTracker)start.Build<PowerStateSource>();

        // The error dialogue is bound: the start's "no server" failures open it.
        Assert.True(HostStart.Live(StringLookup.iiz(115376744) + "(Clone)").GetComponent<GenericErrorDialogue>().isOpen);
        // Told that the framework is up, the tracker loaded the CPU limits.
        Assert.True(tracker.IsLoaded());
        Assert.Equal(1000u, tracker.StatsCapacity());
    }
}
