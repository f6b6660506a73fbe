/*
 * Presents the clan invites tab: it loads pending invites, refreshes the list view and turns list
 * button clicks into join or decline commands. SetupSubscriptions creates the invite loader, the
 * header data source and an event bus, so it must run before OnContainerReady or
 * HandleSocialMessage use them. SetView must also come before OnContainerReady, which hands the
 * view and both data sources to the view injector and starts the first load. Each reload runs both
 * sources in parallel and then dispatches a RefreshData message. When the listed invites come back
 * empty, the tab bubbles messages up to close itself.
 */
using System;
using Mothership;
using Robocraft.GUI;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal sealed class JoinGroupTabComponent : ClanSectionPresenterBase
{
	private ClanInvitesView viewJoinGroup;

	private ClanInvitesLoader clanInvitesLoader;

	private HeaderListDataSource headerListDataSource;

	private IEventBus eventBus;

	[Inject]
	internal AnswerServices DataService
	{
		private get;
		set;
	}

	[Inject]
	internal ViewInjector ViewInjector
	{
		private get;
		set;
	}

	[Inject]
	internal SocialService SocialService
	{
		private get;
		set;
	}

	[Inject]
	internal ICommandFactory CommandFactory
	{
		private get;
		set;
	}

	[Inject]
	internal MessageBrokerFactory MessageBrokerFactory
	{
		private get;
		set;
	}

	public override ClanSectionType GetSectionType()
	{
		return ClanSectionType.ClanInvites;
	}

	public override void OnEnter()
	{
	}

	public override void OnExit()
	{
	}

	public override void HandleSocialMessage(SocialMessage socialMessage)
	{
		// Only refresh messages whose extra details match the looked-up key reload the invites.
		// The failure callback is empty, so a failed load leaves the shown list unchanged.
		if (socialMessage.messageDispatched == SocialMessageType.DataNeedsRefreshing && socialMessage.extraDetails == StringLookup.Get(115351337))
		{
			clanInvitesLoader.LoadItems(OnInvitesReloaded, OnLoadFailed);
		}
	}

	private void OnLoadFailed(ServiceBehaviour behaviour)
	{
	}

	public override void HandleGenericMessage(GenericComponentMessage genericMessage)
	{
		if (genericMessage.Message == MessageType.ButtonClicked && genericMessage.Originator == StringLookup.Get(115351352))
		{
			CommandFactory.Build<OpenLinkCommand>().Execute();
		}
		// List button clicks carry packed JoinClanInviteViewData. Accept and Decline are checked
		// separately, and any other option type does nothing.
		if (genericMessage.Message == MessageType.ButtonWithinListClicked && genericMessage.Originator == StringLookup.Get(115351369) && genericMessage.Message == MessageType.ButtonWithinListClicked)
		{
			JoinClanInviteListItem.JoinClanInviteViewData joinClanInviteViewData = genericMessage.Data.UnpackData<JoinClanInviteListItem.JoinClanInviteViewData>();
			if (joinClanInviteViewData.messageType == JoinClanInviteListItem.JoinClanInviteOptionType.Accept)
			{
				JoinClanDependency dependency = new JoinClanDependency(joinClanInviteViewData.clanId, joinClanInviteViewData.clanName);
				CommandFactory.Build<JoinClanCommand>().Inject(dependency).Execute();
				// ClanJoined is bubbled as soon as Execute returns, without looking at any result
				// from the join command.
				eventProxy.BubbleSocialMessageUp(new SocialMessage(SocialMessageType.ClanJoined, string.Empty, null));
			}
			if (joinClanInviteViewData.messageType == JoinClanInviteListItem.JoinClanInviteOptionType.Decline)
			{
				RejectClanInviteDependency dependency2 = new RejectClanInviteDependency(joinClanInviteViewData.clanId, joinClanInviteViewData.clanName);
				// Declining runs LoadSocialDataCommand, with the reject dependency supplying the
				// clan id and name.
				CommandFactory.Build<LoadSocialDataCommand>().Inject(dependency2).Execute();
			}
		}
	}

	/// <summary>
	/// Handler for ClanInvitesListedEvent. It always reloads both data sources, and when no invites
	/// remain it bubbles the back message first and then AllInvitationsDealtWith. records must not
	/// be null, since its Length is read directly.
	/// </summary>
	private void OnSuccessCallback_ClanInvitesRetreiveAll(HeaderDto[] records)
	{
		UpdateDependancies();
		if (records.Length == 0)
		{
			socialEventProxy.BubbleSocialMessageUp(new SocialMessage(SocialMessageType.SingleTabOnTopBackClicked, string.Empty, null));
			socialEventProxy.BubbleSocialMessageUp(new SocialMessage(SocialMessageType.AllInvitationsDealtWith, string.Empty, null));
		}
	}

	/// <summary>
	/// The updated header and the list are ignored; any invite change simply triggers a full
	/// reload.
	/// </summary>
	private void OnClanInviteUpdated(HeaderDto header, HeaderDto[] records)
	{
		UpdateDependancies();
	}

	public override void SetupSubscriptions()
	{
		clanInvitesLoader = new ClanInvitesLoader(DataService);
		// The loader and the data source share the same DataService.
		headerListDataSource = new HeaderListDataSource(DataService);
		eventBus = MessageBrokerFactory.Create();
		eventBus.Subscribe<ClanInviteUpdatedEvent, HeaderDto, HeaderDto[]>(OnClanInviteUpdated, null);
		eventBus.Subscribe<ClanInvitesListedEvent, HeaderDto[]>(OnSuccessCallback_ClanInvitesRetreiveAll, null);
	}

	/// <summary>
	/// Each call builds a new ParallelTaskCollection. onComplete fires only after both load
	/// routines have finished, so the view is told to refresh once per reload rather than once per
	/// source.
	/// </summary>
	private void UpdateDependancies()
	{
		ParallelTaskCollection parallelTaskCollection = new ParallelTaskCollection();
		parallelTaskCollection.Add(clanInvitesLoader.LoadItemsRoutine());
		parallelTaskCollection.Add(headerListDataSource.LoadItemsRoutine());
		parallelTaskCollection.onComplete += delegate
		{
			DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringLookup.Get(115385838), string.Empty));
		};
		TaskRunner.Instance.Run(parallelTaskCollection);
	}

	public override void SetView(ClanSectionViewBase sectionView)
	{
		// The cast throws if the section view is not a ClanInvitesView.
		viewJoinGroup = (ClanInvitesView)sectionView;
	}

	public void OnContainerReady(IContainer betterContainer)
	{
		// The view builder receives both data sources so its components can read them, and
		// UpdateDependancies then fills them.
		ViewInjector.RegisterComponents_ViewBuilder(viewJoinGroup, clanInvitesLoader, headerListDataSource, betterContainer);
		UpdateDependancies();
	}

	private void OnInvitesReloaded()
	{
		// Sends the same refresh message as UpdateDependancies, but only after the invite loader
		// alone has reloaded.
		DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringLookup.Get(115385838), string.Empty));
	}
}
