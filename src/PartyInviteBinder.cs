/*
 * Builds the invite-player-to-party screen on a canvas. It hides the canvas, wraps the send button
 * and the name field as GUI components, creates and injects the controller, and binds two player
 * entry handlers to the view's list. The four injected services feed only the entry handlers and
 * their event bus, so they must be set before Initialize is called.
 */
using System.Diagnostics;
using Mothership.GUI.Party;
using Robocraft.GUI;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;

internal sealed class PartyInviteBinder
{
 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private IGuiComponentFactory _guiComponentFactory;
 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private AnswerServices _playerDataProvider;
 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private IServiceRequestFactory _serviceRequestFactory;
 [DebuggerBrowsable(DebuggerBrowsableState.Never)]
 private MessageBrokerFactory _campaignProvider;

 [Inject]
 internal IGuiComponentFactory GuiFactory
 {
  private get { return _guiComponentFactory; }
  set { _guiComponentFactory = value; }
 }

 [Inject]
 internal AnswerServices PlayerDataProvider
 {
  private get { return _playerDataProvider; }
  set { _playerDataProvider = value; }
 }

 [Inject]
 internal IServiceRequestFactory ServiceRequestFactory
 {
  private get { return _serviceRequestFactory; }
  set { _serviceRequestFactory = value; }
 }

 [Inject]
 internal MessageBrokerFactory CampaignProvider
 {
  private get { return _campaignProvider; }
  set { _campaignProvider = value; }
 }

 public void Initialize(GameObject canvas, IContainer container)
 {
  // The canvas starts hidden; nothing in Initialize shows it again.
  canvas.SetActive(false);
  var go = canvas.GetComponent<InvitePlayerToPartyGuiView>();

  // Each wrapped component is reparented under the parent of the widget it was made from.
  var sendInviteView = GuiFactory.CreateComponent(GUIComponentType.Button, null, go.sendInviteButton, false);
  sendInviteView.guiView.SetGuiViewName("Send Invite Button");
  sendInviteView.guiView.DisableClickAnimation();
  sendInviteView.guiRoot.ReparentOnly(go.sendInviteButton.transform.parent);
  var playerNameTextField = GuiFactory.CreateComponent(GUIComponentType.TextEntry, null, go.playerNameTextField, false);
  playerNameTextField.guiView.SetGuiViewName("Player Name Text Field");
  playerNameTextField.guiView.DisableClickAnimation();
  playerNameTextField.guiRoot.ReparentOnly(go.playerNameTextField.transform.parent);

  // The controller gets its injections from the container before the view holds it and before it
  // is told the view was instantiated.
  var controller = container.Inject(new InvitePlayerToPartyGuiController());
  go.SetController(controller);

  controller.OnViewInstantiated(go);

  var playerListItemHandler =
   new PlayerEntryViewHandler(PlayerDataProvider, ServiceRequestFactory);

  var eventBus = CampaignProvider.CreateEventBus();
  // Unlike the default handler, the party member handler also receives a new event bus from
  // CampaignProvider.
  var cachedPartyMembersPlayerListItemHandler = new PartyMemberEntryViewHandler(
   PlayerDataProvider,
   ServiceRequestFactory,
   eventBus);

  var guiDataBindingFactory = container.Inject(new GuiDataBindingFactory(container));

  var guiDataBinder = new GuiDataBinder();
  // Both handlers share one item template and are told apart by the keys "default" and
  // "PartyMember".
  guiDataBinder.Bind(playerListItemHandler, guiDataBindingFactory, go.playerListItemTemplate, "default");
  guiDataBinder.Bind(cachedPartyMembersPlayerListItemHandler, guiDataBindingFactory, go.playerListItemTemplate, "PartyMember");

  guiDataBinder.BindHeader(go.playerListContainer, go.playerListHeaderTemplate);

  // The controller receives the handlers only after all bindings and the header are in place.
  controller.InitializePlayerLists(playerListItemHandler, cachedPartyMembersPlayerListItemHandler);
 }
}
