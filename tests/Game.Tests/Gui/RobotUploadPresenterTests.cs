/*
 * Checks the order in which the upload presenter refuses an upload, reading each refusal from the
 * error label after a click. The upload count and limit come from a scripted server answer loaded
 * through LoadUploadData. The bay comes from the EventBus shared with BayChangedObserver, and
 * eligibility from the RobotUploadEligibility binding. The test clears each gate before checking
 * the next, so each new message shows the gates ahead of it passed.
 */
using System.Collections.Generic;
using Building;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;
using Xunit;

public class RobotUploadPresenterTests
{
    [Fact]
    public void UploadIsRefusedWithTheFirstFailingGatesMessage()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.BindSelf<ILoadingIndicator>();
        container.BindSelf<NetworkEvents>();
        container.BindSelf<EventBus>();
        container.Bind<BayChangedObserver>().AsInstance(new BayChangedObserver(container.Build<EventBus>()));
        container.BindSelf<RobotUploadEligibility>();
        container.BindSelf<MachineMap>();
        container.BindSelf<SelectedBayRobotProvider>();
        container.BindSelf<RobotUploadPresenter>();
        RobotUploadPresenter presenter = container.Build<RobotUploadPresenter>();
        UIButton upload = scene.Add<UIButton>("upload");
        UILabel error = scene.Add<UILabel>("error", upload.gameObject);
        container.Inject(scene.Wired<TriggerUploadView>(upload.gameObject, "uploadButton", upload, "errorLabel", error));
        // Clears the label first, so a click that writes nothing returns an empty string rather
        // than the previous message.
        string Refusal()
        {
            error.text = "";
            upload.OnClick();
            return error.text;
        }
        // Looks up expected texts through the same string table the presenter uses, so no message
        // text is written into the test.
        string Message(int key) { return StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(key)); }
        void Uploads(uint count, uint limit)
        {
            // Scripts the count and limit answer, then runs the loading task and gives it ten
            // frames before the next click.
            scene.Answer(WebServicesOperationCode.RobotUploads, new Dictionary<byte, object> { { (byte)WebServicesParameterCode.UploadCount, count }, { (byte)WebServicesParameterCode.UploadLimit, limit } });
            TaskRunner.Instance.Run(presenter.LoadUploadData());
            GuiScene.Frames(10);
        }

        // A count equal to its limit is the first refusal.
        Uploads(3, 3);
        Assert.Equal(Message(115472120), Refusal());
        // With the count still at its limit, selecting bay 1 with flags set gives a different
        // message, so the bay is checked before the count.
        container.Build<EventBus>().SelectBay(1, new BayChangedEvent { flags = 1 });
        Assert.Equal(Message(115472094), Refusal());
        // Bay 0 without flags and a count below the limit clear both gates, leaving eligibility to
        // decide.
        container.Build<EventBus>().SelectBay(0, new BayChangedEvent());
        Uploads(2, 3);
        container.Build<RobotUploadEligibility>().eligibility = RobotUploadEligibility.RobotUploadEligibilityStatus.NotEligible;
        Assert.Equal(Message(115471890), Refusal());
        container.Build<RobotUploadEligibility>().eligibility = RobotUploadEligibility.RobotUploadEligibilityStatus.Restricted;
        Assert.Equal(Message(115471951), Refusal());
        container.Build<RobotUploadEligibility>().eligibility = RobotUploadEligibility.RobotUploadEligibilityStatus.Eligible;
        // Even the Eligible status writes a message of its own, and the label's object stays
        // active.
        Assert.Equal(Message(115471973), Refusal());
        Assert.True(error.gameObject.activeSelf);
    }
}
