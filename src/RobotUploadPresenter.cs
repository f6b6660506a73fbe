/*
 * Gates and performs robot uploads from the garage. On injection it subscribes to upload-flush and
 * bay-change notifications and loads the player's upload count, limit and submission value. The
 * views and thumbnail creator are bound afterwards and are used by the upload path, so they need
 * to be bound before an upload is triggered. A trigger runs checks on the bay, quota, eligibility
 * and selection, then a sanction check; with no sanction, the submission dialog opens with a
 * freshly rendered thumbnail. Confirming the dialog validates the text, submits it with the
 * thumbnail, and afterwards sends an upload report built from the bay state.
 */
using System;
using System.Collections;
using Building;
using Mothership;
using Mothership.Garage.Thumbnail;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class RobotUploadPresenter : IInitialize, IRobotUploadPresenter, IWaitForFrameworkDestruction
{
	[Inject]
	internal IServiceRequestFactory ServiceRequests { private get; set; }

	[Inject]
	internal ILoadingIndicator BusyService { private get; set; }

	[Inject]
	internal NetworkEvents UpdateEvents { private get; set; }

	[Inject]
	internal GarageRobotStore GarageStore { private get; set; }

	[Inject]
	internal RobotUploadEligibility UploadEligibility { private get; set; }

	[Inject]
	internal BlockGrid ProfileStore { private get; set; }

	[Inject]
	internal SelectedBayRobotProvider CategoryCatalog { private get; set; }

	[Inject]
	internal CubeValueTable SessionData { private get; set; }

	[Inject]
	internal NameSanitizer TextSanitizer { private get; set; }

	[Inject]
	internal EventBus RobotSession { private get; set; }

	[Inject]
	internal RobotSanctionController SanctionController { private get; set; }

	[Inject]
	private BayChangedObserver BayChangedObserver { get; set; }

	[Inject]
	internal IAnalyticsSender ServiceFactory { private get; set; }

	[Inject]
	internal PowerStateSource TimeProvider { private get; set; }

	/// <summary>
	/// Raised with true when the submission dialog opens, and with false when quitting dismisses
	/// it.
	/// </summary>
	public Action<bool> confirmationCallback;

	/// <summary>
	/// Quota from the uploads request; an upload is allowed only while _uploadCount &lt;
	/// _uploadLimit.
	/// </summary>
	uint _uploadLimit;
	uint _uploadCount;
	/// <summary>
	/// Taken from the submission limits request and shown in the submission dialog.
	/// </summary>
	uint _submissionValue;

	RobotSubmissionView _playerRobotSubmission;
	Texture2D _thumbNail;
	ThumbnailCreator _thumbnailCreator;
	TriggerUploadView _triggerUploadView;
	/// <summary>
	/// Copy of the latest bay-change event. Its flags, robot ID, name, CPU, grade and category
	/// drive the checks, the submission and the report.
	/// </summary>
	BayChangedEvent _bayState;

	#region Constructors & Destructors
	void IInitialize.OnDependenciesInjected()
	{
		// Both subscriptions are removed again in OnFrameworkDestroyed, and the upload data loads
		// as a background task.
		UpdateEvents.SubscribeFlushed(OnUploadsFlushed);
		BayChangedObserver.AddAction(OnBayChanged);
		TaskRunner.Instance.Run(LoadUploadData());
	}

	/// <summary>
	/// Will be called at Object destroy. Remove all the listeners.
	/// </summary>
	public void OnFrameworkDestroyed()
	{
		UpdateEvents.UnsubscribeFlushed(OnUploadsFlushed);
		BayChangedObserver.RemoveAction(OnBayChanged);
	}

	#endregion Constructors & Destructors

	#region Methods

	public IEnumerator LoadUploadData()
	{
		var loadUploadRequest = ServiceRequests.Create<IRobotUploadsRequest>();
		TaskService<RobotUploadQuota> loadUploadTask = loadUploadRequest.AsTask();
		var loadUploadWait = new TaskEnumerable(loadUploadTask, OnLoadStarted, OnLoadFailed);

		yield return loadUploadWait.GetEnumerator();

		// On failure the counts keep their previous values. Before any load both are zero, which
		// blocks uploads because 0 < 0 is false.
		if (loadUploadTask.succeeded)
		{
			var uploadData = loadUploadTask.result;
			_uploadCount = uploadData.GetUploadCount();
			_uploadLimit = uploadData.GetUploadLimit();
		}

		var limitsRequest = ServiceRequests.Create<ISubmissionLimitsRequest>();
		var limitsTask = new TaskService<RobotSubmissionLimits>(limitsRequest);

		yield return new TaskEnumerable(limitsTask, OnLimitsStarted, OnLimitsFailed).GetEnumerator();

		if (limitsTask.succeeded)
		{
			_submissionValue = (uint)limitsTask.result.submissionValue;
		}

		var thumbnailRequest = ServiceRequests.Create<IAbiServiceRequest>();
		var thumbnailTask = new TaskService<MovementStatsAnswer>(thumbnailRequest);
		thumbnailTask.Execute();

		var categoryRequest = ServiceRequests.Create<LoadoutRequest>();
		var categoryTask = new TaskService<AltimeterSource>(categoryRequest);
		categoryTask.Execute();

		var sanctionRequest = ServiceRequests.Create<ConfigRequest>();
		TaskService<ConfigResult> sanctionTask = sanctionRequest.AsTask();
		sanctionTask.Execute();
	}

	void OnLoadStarted()
	{
		// The load and limits steps share one indicator key, so they show and hide the same
		// indicator.
		BusyService.ShowIndicator(StringLookup.iiz(115349669), false);
	}

	void OnLoadFailed()
	{
		BusyService.HideIndicator(StringLookup.iiz(115349669));
	}

	void OnLimitsStarted()
	{
		BusyService.ShowIndicator(StringLookup.iiz(115349669), false);
	}

	void OnLimitsFailed()
	{
		BusyService.HideIndicator(StringLookup.iiz(115349669));
	}

	public void RefreshUploadState()
	{
		// Re-renders the thumbnail and then reruns the upload checks as if the trigger were
		// pressed.
		SetThumbNailTexture();
		HandleBotCreationRequest();
	}

	public void BindTriggerView(TriggerUploadView triggerUploadView)
	{
		_triggerUploadView = triggerUploadView;
		_triggerUploadView.OnTriggerUploadRequestedEvent += HandleBotCreationRequest;
	}

	public void BindSubmissionView(RobotSubmissionView robotSubmissionView)
	{
		_playerRobotSubmission = robotSubmissionView;
		_playerRobotSubmission.OnUploadConfirmedEvent += HandleRobotSubmissionOnConfirmationEvent;
	}

	public void BindThumbnailCreator(ThumbnailCreator thumbnailCreator)
	{
		_thumbnailCreator = thumbnailCreator;
	}

	public void HandleQuitPressed()
	{
		// Acts only while the dialog is showing, so a quit without an open dialog raises nothing.
		if (_playerRobotSubmission.gameObject.activeSelf)
		{
			// Cancel: Remove the upload dialogue
			_playerRobotSubmission.DismissDialog();

			SafeEvent.SafeRaise(confirmationCallback, false);
		}
	}

	#region UPLOAD

	void HandleBotCreationRequest()
	{
		// Checks run in order and stop at the first failure, each showing its own error on the
		// trigger view. The order is: any nonzero bay flag, no uploads left, not eligible,
		// restricted, then an empty selection.
		if (_bayState.flags != 0u)
		{
			SetUploadErrorMessage(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115472094)));
			return;
		}

		// For example, a count of 3 with a limit of 3 gives false and blocks the upload.
		var hasUploadsRemaining = _uploadCount < _uploadLimit;

		if (!hasUploadsRemaining)
		{
			SetUploadErrorMessage(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115472120)));
			return;
		}

		var eligibility = UploadEligibility.GetEligibility();

		if (eligibility == RobotUploadEligibility.RobotUploadEligibilityStatus.NotEligible)
		{
			SetUploadErrorMessage(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471890)));
			return;
		}

		if (eligibility == RobotUploadEligibility.RobotUploadEligibilityStatus.Restricted)
		{
			SetUploadErrorMessage(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471951)));
			return;
		}

		if (CategoryCatalog.IsEmpty())
		{
			SetUploadErrorMessage(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471973)));
			return;
		}

		// Passing every check leads to the sanction check for the selected robot, and its callback
		// decides whether the dialog opens.
		TaskRunner.Instance.Run(SanctionController.CheckPendingSanction(RobotSession.GetSelectedRobotId().ToString(), OnSanctionChecked, null));
	}

	IEnumerator PostUploadSequence(RobotSanction sanction)
	{
		// When a sanction exists, the dialog does not open. Instead, after the yielded
		// notification, the bay selection is cleared, re-notified, and moved to the first bay.
		if (sanction != null)
		{
			yield return RobotSession.NotifySelectedBayNextFrame();

			RobotSession.ClearSelectedBay();
			RobotSession.NotifySelectedBay();
			RobotSession.SelectFirstBay();
		}
		else
		{
			ShowRobotSubmission();
		}
	}

	void SetUploadErrorMessage(string uploadMessage)
	{
		_triggerUploadView.ShowUploadError(uploadMessage);
	}

	void ShowRobotSubmission()
	{
		// Rendered once here and kept for the submit request and later refreshes.
		_thumbNail = _thumbnailCreator.RenderThumbnail(ThumbnailCreator.ThumbnailRobotCategory.HeavyCategory, true, null);

		_playerRobotSubmission.Show(_bayState.robotName, _thumbNail, _submissionValue);

		SafeEvent.SafeRaise(confirmationCallback, true);
	}

	void HandleRobotSubmissionOnConfirmationEvent(string robotName, string robotDescription)
	{
		// Rejects any name or description that the sanitizer would change, showing an error dialog
		// and sending nothing.
		if (TextSanitizer.SanitizeText(robotName) != robotName ||
		    TextSanitizer.SanitizeText(robotDescription) != robotDescription)
		{
			var message = new ErrorDialogData(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471755)),
				StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471786)),
				StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781)));
			
			ErrorDialogueService.ShowDialogue(message, null);
			return;
		}

		// TrimAndCheckSpecialCharacters can rewrite the strings through ref, and a true result
		// rejects them. Because of short-circuiting, the description is not checked once the name
		// fails.
		if (NameRules.TrimAndCheckSpecialCharacters(ref robotName) || NameRules.TrimAndCheckSpecialCharacters(ref robotDescription))
		{
			var message = new ErrorDialogData(StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471755)),
				StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115465724)),
				StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781)));

			ErrorDialogueService.ShowDialogue(message, null);
			return;
		}

		BusyService.ShowIndicator(StringLookup.iiz(115349669), false);

		// The bay's robot ID is cast to int and sent with the validated text and the rendered
		// thumbnail.
		var levelSource = new LevelSource((int)_bayState.robotId, robotName, robotDescription, _thumbNail);
		IBoolRequest submitRequest = ServiceRequests.Create<IBoolRequest, LevelSource>(levelSource);
		submitRequest.SetAnswer(new ServiceAnswer<bool>(OnRobotSubmitted, OnRobotSubmitFailed));
		submitRequest.Execute();
	}

	void SetThumbNailTexture()
	{
		_thumbnailCreator.RenderThumbnail(ThumbnailCreator.ThumbnailRobotCategory.HeavyCategory, true, _thumbNail);
		_playerRobotSubmission.UpdateThumbnailTexture(_thumbNail);
	}

	void OnRobotSubmitted(bool succeeded)
	{
		if (succeeded)
		{
			// Counting locally blocks further uploads at the limit without reloading the quota;
			// OnUploadsFlushed decrements the count.
			_uploadCount++;
		}
		else
		{
			var title = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115383550));
			var body = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115471813));
			var button = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115381781));

			ErrorDialogueService.ShowDialogue(new ErrorDialogData(title, body, button), null);
		}

		BusyService.HideIndicator(StringLookup.iiz(115349669));

		// The report sequence runs whether or not the submission succeeded.
		TaskRunner.Instance.Run(SubmitRobotSequence);
	}

	void OnRobotSubmitFailed(ServiceBehaviour behaviour)
	{
		BusyService.HideIndicator(StringLookup.iiz(115349669));
		ErrorDialogueService.ShowError(behaviour);
	}

	#endregion UPLOAD

	void OnUploadsFlushed()
	{
		// Each flush notification frees one upload slot.
		_uploadCount--;
	}

	void OnBayChanged(ref BayChangedEvent bayChanged)
	{
		_bayState = bayChanged;
	}

	IEnumerator SubmitRobotSequence()
	{
		BusyService.ShowIndicator(StringLookup.iiz(115391090), false);

		ItemSetResult robotConfig = null;

		TaskService<ItemSetResult> configTask = ServiceRequests.Create<ItemSetRequest>().AsTask();

		yield return configTask;

		if (configTask.succeeded)
		{
			robotConfig = configTask.result;
		}
		else
		{
			Utility.Console.LogError(StringLookup.iiz(115472219) + configTask.behaviour.exceptionThrown);
			BusyService.HideIndicator(StringLookup.iiz(115391090));
			yield break;
		}

		// isFirstUpload is true when the bay's CPU exceeds the capacity from TimeProvider, and it
		// feeds the segment lookup. The zero-based index found is made one-based, so index 2 is
		// reported as upload number 3.
		var isFirstUpload = _bayState.cpu > TimeProvider.StatsCapacity();
		var uploadNumber = LevelTextHelper.FindSegmentIndex(_bayState.grade, isFirstUpload, robotConfig) + 1u;

		var submitRequest = new RobotUploadReportData(uploadNumber, _bayState.cpu, _bayState.category, CategoryCatalog.GetMachine().GetItemCategories());
		TaskService submitTask = ServiceFactory.Create<IRobotUploadReportRequest, RobotUploadReportData>(submitRequest).AsTask();

		yield return submitTask;

		// A failed report is only logged; the indicator is hidden either way.
		if (!submitTask.succeeded)
		{
			Utility.Console.LogError(StringLookup.iiz(115472040) + submitTask.behaviour.exceptionThrown);
		}

		BusyService.HideIndicator(StringLookup.iiz(115391090));
	}

	void OnSanctionChecked(RobotSanction sanction)
	{
		TaskRunner.Instance.Run(PostUploadSequence(sanction));
	}

	#endregion Methods
}
