/*
 * Drives ClanEditorController with component messages, as the clan editing view would send them,
 * and records what it sends back through a stub editor. Build wires a fresh container per test
 * with an in-memory clan store and a navigation service that also serves as ItemSlot2, and
 * attaches the stub to the view. From wraps a payload in Packed, so the controller can unpack it
 * as the type it expects. Each test destroys the view in finally, and the saving test also removes
 * answers 43 and 42 and resets ClientCache.ItemsByKey.
 */
using System.Collections.Generic;
using Robocraft.GUI;
using SocialServiceLayer;
using Svelto.Command;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ServerClanEditorTests
{
    /// <summary>
    /// Stub editor that keeps only the messages passed to HandleMessage; its other members do
    /// nothing or return null.
    /// </summary>
    sealed class Editor : IComponentEditor
    {
        public readonly List<GenericComponentMessage> messages = new List<GenericComponentMessage>();
        public ComponentView GetCurrentItem() { return null; }
        public string GetCurrentName() { return null; }
        public void SetCurrentName(string name) { }
        public void SetHandler(CubeData data) { }
        public void SetCurrentItem(ComponentView item) { }
        public void ResetSelection() { }
        public void Refresh() { }
        public void HandleMessage(GenericComponentMessage message) { messages.Add(message); }
    }

    /// <summary>
    /// Holds one object and casts it to the requested type on unpack, so asking for the wrong type
    /// throws.
    /// </summary>
    sealed class Packed : IGenericComponentDataContainer
    {
        object _data;
        public Packed(object data) { _data = data; }
        public void PackData<T>(T data) { _data = data; }
        public T UnpackData<T>() { return (T)_data; }
    }

    /// <summary>
    /// Returns the controller together with the container, stub and view object that the tests
    /// inspect and destroy.
    /// </summary>
    static ClanEditorController Build(out IoCContainer container, out Editor editor, out GameObject view)
    {
        container = new IoCContainer();
        container.Bind<AnswerServices>().AsSingle<AnswerServicesImpl>();
        container.BindSelf<ILoadingIndicator>();
        container.BindSelf<NameSanitizer>();
        container.Bind<ClanDataStore>().AsSingle<InMemoryClanDataStore>();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.Bind<IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        // The navigation singleton is bound again as ItemSlot2, so shortcut modes the controller
        // sets can be read back through that binding.
        container.Bind<ItemSlot2>().AsInstance(container.Build<NavigationService>());
        container.BindSelf<ClanEditorController>();
        var controller = container.Build<ClanEditorController>();
        view = new GameObject("clan edit");
        var editingView = view.AddComponent<YourClanEditingView>();
        editor = new Editor();
        // Registers the stub as a component of the editing view, so messages to the view's
        // components reach its list.
        editingView.AddComponent(editor);
        controller.SetClanEditingView(editingView);
        return controller;
    }

    static GenericComponentMessage From(string originator, MessageType type, object data)
    {
        return new GenericComponentMessage(type, string.Empty, originator, new Packed(data));
    }

    /// <summary>
    /// A special character and a leading space each fail a different rule, shown by the error key.
    /// </summary>
    [Theory]
    [InlineData("bad!name", "CLANS:VALIDATION:ERROR:SPECIAL_CHARACTERS")]
    [InlineData(" padded", "CLANS:VALIDATION:ERROR:PROFANITY")]
    public void SubmittedNamesThatFailTheRulesShowTheError(string name, string error)
    {
        var controller = Build(out IoCContainer container, out Editor editor, out GameObject view);
        try
        {
            controller.OnComponentMessage(From(ClanEditingViewConstants.NAME_TEXTENTRY_NAME, MessageType.TextEntrySubmitted, name));
            // A failed name makes the controller first show the error, then set its text.
            Assert.Equal(new[] { MessageType.Show, MessageType.SetData }, editor.messages.ConvertAll(m => m.Message));
            Assert.Equal(error, editor.messages[1].Data.UnpackData<string>());
        }
        finally
        {
            Object.Destroy(view);
        }
    }

    [Fact]
    public void ChangingTheClanTypeSavesItUnderTheServerClanNameAndRefreshes()
    {
        var controller = Build(out IoCContainer container, out Editor editor, out GameObject view);
        var peer = ServerPhoton.Peer;
        Dictionary<byte, object> saved = null;
        // Answer 43 supplies the clan's current name, description, type and a count.
        peer.RegisterAnswer(43, new ExitGames.Client.Photon.OperationResponse
        {
            Parameters = new Dictionary<byte, object> { { 31, "Wolves" }, { 32, "desc" }, { 34, ClanType.Open }, { 35, 4 } },
        });
        // Answer 42 records the parameters the controller sends when saving.
        peer.RegisterAnswer(42, request => { saved = request.Parameters; return new ExitGames.Client.Photon.OperationResponse(); });
        try
        {
            controller.OnComponentMessage(From(ClanEditingViewConstants.NAME_POPUP_TYPE, MessageType.PopUpListChanged, ClanType.Closed));
            FrameLoop.Run(10, 0.02f);

            // The save keeps the name from answer 43, sends an empty string under key 32 instead
            // of the description, null under 33, and the new type.
            Assert.Equal(new object[] { "Wolves", string.Empty, null, ClanType.Closed }, new[] { saved[31], saved[32], saved[33], saved[34] });
            var names = new List<string>();
            // One step of the load enumerator is enough here to fill the name list from the store.
            container.Build<ClanDataStore>().LoadInventory(names, new List<ClanSettingKey>()).MoveNext();
            Assert.Equal(new[] { "Wolves" }, names);
            // The only message to the editor is a refresh that names the avatar button as its
            // originator.
            GenericComponentMessage refresh = Assert.Single(editor.messages);
            Assert.Equal(MessageType.RefreshData, refresh.Message);
            Assert.Equal(ClanEditingViewConstants.NAME_CHANGE_AVATAR_BUTTON, refresh.Originator);
        }
        finally
        {
            peer.RemoveAnswer(43);
            peer.RemoveAnswer(42);
            ClientCache.ItemsByKey = null;
            Object.Destroy(view);
        }
    }

    [Fact]
    public void FocusingTheNameBlocksShortcutsUntilUnfocus()
    {
        var controller = Build(out IoCContainer container, out Editor editor, out GameObject view);
        ItemSlot2 shortcuts = container.Build<ItemSlot2>();
        try
        {
            // Starts from all shortcuts, so the switch on focus is visible.
            shortcuts.SetShortCutAvailabilityMode(ShortCutMode.AllShortCuts);
            controller.OnComponentMessage(From(ClanEditingViewConstants.NAME_TEXTENTRY_NAME, MessageType.OnFocus, null));
            Assert.Equal(ShortCutMode.NoKeyboardInputAllowed, shortcuts.GetShortCutAvailabilityMode());
            // Across focus, text change and unfocus, exactly one refresh message reaches the
            // editor.
            controller.OnComponentMessage(From(ClanEditingViewConstants.NAME_TEXTENTRY_NAME, MessageType.TextEntryChanged, null));
            controller.OnComponentMessage(From(ClanEditingViewConstants.NAME_TEXTENTRY_NAME, MessageType.OnUnfocus, null));
            Assert.Equal(ShortCutMode.AllShortCuts, shortcuts.GetShortCutAvailabilityMode());
            Assert.Equal(MessageType.RefreshData, Assert.Single(editor.messages).Message);
        }
        finally
        {
            Object.Destroy(view);
        }
    }
}
