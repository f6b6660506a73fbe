/*
 * Turns messages from the clan editing view into clan updates: a submitted name is checked, a
 * picked avatar file is loaded and shrunk, and a new clan type from the popup is taken as it is.
 * Each of these starts the same coroutine. That coroutine fetches the current clan info, saves the
 * shared ClanData with the changed field and refetches. If the fetch and the save both succeed, it
 * writes the fetched name into ClanDataStore and asks the view to refresh the avatar button.
 * SetClanEditingView must run before any message arrives, since every path uses the view or its
 * FileBrowser, and focus and unfocus of the name field swap the shortcut mode and then restore it.
 */
using UnityEngine;

using System;
using System.Collections;
using System.IO;

using Robocraft.GUI;

using Svelto.IoC;
using Svelto.Tasks;
using Svelto.ServiceLayer;

using Svelto.Command;

using Mothership;
using Mothership.GUI.Clan;
using SocialServiceLayer;

sealed class ClanEditorController
{
    /// <summary>
    /// Each injected property has a private getter, so the container can set it from outside but
    /// only this class can read it.
    /// </summary>
    [Inject]
    internal ItemSlot2 ShortCuts { private get; set; }
    [Inject]
    internal AnswerServices ServiceRequests { private get; set; }
    [Inject]
    internal ILoadingIndicator Loading { private get; set; }
    [Inject]
    internal NameSanitizer Sanitizer { private get; set; }
    [Inject]
    internal ClanDataStore ClanData { private get; set; }
    [Inject]
    internal ICommandFactory Commands { private get; set; }
    [Inject]
    internal IServiceRequestFactory RequestFactory { private get; set; }
    
    /// <summary>
    /// The FileBrowser must sit on the same GameObject as the view, since it is looked up there
    /// with GetComponent.
    /// </summary>
    public void SetClanEditingView(YourClanEditingView yourclanEditingView)
    {
        _mothershipEditView = yourclanEditingView;
        _fileBrowser = yourclanEditingView.GetComponent<FileBrowser>();
    }
    
    public void OnComponentMessage(GenericComponentMessage message)
    {
        // Messages are routed first by the name of the component that sent them and then by
        // message type; messages from any other component are ignored.
        if (message.Originator == ClanEditingViewConstants.NAME_TEXTENTRY_NAME)
        {
            if (message.Message == MessageType.TextEntrySubmitted)
            {
                Checkname(message.Data.UnpackData<string>());
            }
            else if (message.Message == MessageType.TextEntryChanged)
            {
                // Typing marks the entry as edited; the refresh goes out on unfocus only if a
                // submit has not cleared this flag first.
                _shouldDispatchRefreshDataMessage = true;
            }
            else if (message.Message == MessageType.OnUnfocus)
            {
                if (_shouldDispatchRefreshDataMessage)
                {
                    _shouldDispatchRefreshDataMessage = false;
                    _mothershipEditView.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, string.Empty, ClanEditingViewConstants.NAME_TEXTENTRY_NAME));
                }
                // Restores the mode saved on focus; if unfocus arrives with no earlier focus, the
                // field's default enum value is applied.
                ShortCuts.SetShortCutAvailabilityMode(_textEntryDisabledShortcutMode);
            }
            else if (message.Message == MessageType.OnFocus)
            {
                // Saved so that unfocus can put back whatever mode was active before the field
                // took focus.
                _textEntryDisabledShortcutMode = ShortCuts.GetShortCutAvailabilityMode();
                ShortCuts.SetShortCutAvailabilityMode(ShortCutMode.NoKeyboardInputAllowed);
            }
        }
        else if (message.Originator == ClanEditingViewConstants.NAME_CHANGE_AVATAR_BUTTON)
        {
            if (message.Message == MessageType.ButtonClicked)
            {
                _fileBrowser.ShowBrowser(Localization.Get("ClanEditingView:Button:ChangeAvatarText", true), delegate(string selectedPath)
                {
                    // The avatar-selected social message is sent even when the browser returns an
                    // empty path, and only then does the callback return without an upload.
                    ShowMaskClearButtonAndCropMask();
                    if (string.IsNullOrEmpty(selectedPath))
                    {
                        return;
                    }
                    byte[] bytes;
                    try
                    {
                        // Read and decode failures are thrown as exceptions from inside the
                        // callback, and no error label is shown for them.
                        bytes = File.ReadAllBytes(selectedPath);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Failed to load new clan avatar image file", ex);
                    }
                    // The 1x1 size is a placeholder; LoadImage replaces it with the decoded
                    // image's own size.
                    Texture2D texture2D = new Texture2D(1, 1, TextureFormat.ARGB32, false);
                    if (!texture2D.LoadImage(bytes))
                    {
                        throw new Exception("Failed to load new clan avatar image");
                    }
                    // Scales to exactly 100x100, so a non-square image is stretched, then
                    // re-encodes as JPG, so the bytes passed on are JPG whatever the source format
                    // was.
                    TextureScale.Bilinear(texture2D, 100, 100);
                    bytes = texture2D.EncodeToJPG();
                    // The 50000-byte limit is checked on the re-encoded JPG, not on the original
                    // file.
                    if (bytes.Length > 50000)
                    {
                        throw new Exception("New avatar image was too big. Max size is: 50kB.");
                    }
                    // Only the emblem is given; the tag is empty, and the type and member count
                    // are null.
                    TaskRunner.Instance.Run(CheckClanNameAndUpdate(string.Empty, null, bytes, null));
                });
            }
        }
        else if (message.Originator == ClanEditingViewConstants.NAME_POPUP_TYPE && message.Message == MessageType.PopUpListChanged)
        {
            // Only the clan type from the popup is passed; the tag is empty and the emblem is
            // null.
            TaskRunner.Instance.Run(CheckClanNameAndUpdate(string.Empty, message.Data.UnpackData<ClanType>(), null, null));
        }
    }

    void ShowMaskClearButtonAndCropMask()
    {
        _mothershipEditView.BubbleSocialMessageUp(new SocialMessage(SocialMessageType.NewClanAvatarSelected, string.Empty));
    }

    /// <summary>
    /// Stores the name fetched by the coroutine under the ClanName key, then tells the avatar
    /// button to refresh.
    /// </summary>
    private void UploadImageComplete(string image)
    {
        ClanData.SetItemName(ClanSettingKey.ClanName, image);
        
        _mothershipEditView.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, string.Empty, ClanEditingViewConstants.NAME_CHANGE_AVATAR_BUTTON));
    }
    
    /// <summary>
    /// Runs three requests in order, awaiting each before the next: the info fetch, the save, then
    /// the refetch. The loading indicator stays up for the whole sequence.
    /// </summary>
    IEnumerator CheckClanNameAndUpdate(string clanTag, ClanType? clanType, byte[] clanLogoPngAsBytes, int? numMembers)
    {
        Loading.ShowLoading("ShowLoaderIndicatorForFinishingClanEdit", false);
        // Stays empty when the fetch fails or returns null, and the save then goes out with an
        // empty name.
        string clanName = string.Empty;
        ClanInfoRequest checkNameRequest = ((IServiceRequestFactory)ServiceRequests).Create<ClanInfoRequest>();
        TaskService<ClanInfo> checkNameTask = new TaskService<ClanInfo>(checkNameRequest);
        yield return checkNameTask;
        if (checkNameTask.succeeded && checkNameTask.result != null)
        {
            clanName = checkNameTask.result.ClanName;
        }
        // _clanInfo is one shared object, so each run overwrites every field, including with empty
        // or null values for fields the caller did not change.
        _clanInfo.SetClanName(clanName);
        _clanInfo.SetClanTag(clanTag);
        _clanInfo.SetClanType(clanType);
        _clanInfo.SetEmblem(clanLogoPngAsBytes);
        ClanSaveRequest updateClanInfoRequest = ((IServiceRequestFactory)ServiceRequests).Create<ClanSaveRequest>();
        updateClanInfoRequest.Inject(_clanInfo);
        TaskService updateClanInfoTask = new TaskService(updateClanInfoRequest);
        yield return updateClanInfoTask;
        // The refetch runs whether or not the save succeeded. SetIsShared(true) makes it go to the
        // service.
        ClanFinalizeRequest refetchRequest = ((IServiceRequestFactory)ServiceRequests).Create<ClanFinalizeRequest>();
        refetchRequest.SetIsShared(true);
        TaskService<ClanUpdateResult> refetchTask = new TaskService<ClanUpdateResult>(refetchRequest);
        yield return refetchTask;
        Loading.HideLoading("ShowLoaderIndicatorForFinishingClanEdit");
        // The refetch result is not consulted; only the first two requests decide whether
        // UploadImageComplete runs.
        if (updateClanInfoTask.succeeded && checkNameTask.succeeded)
        {
            UploadImageComplete(clanName);
        }
    }
    
    /// <summary>
    /// A name fails if sanitizing changes it, which gives the profanity message, or else if it
    /// holds special characters. The second check runs only when the first passes, so a name the
    /// sanitizer leaves untouched but that has a special character gets the special-characters
    /// message.
    /// </summary>
    void Checkname(string name)
    {
        bool isValid = true;
        if (Sanitizer.Sanitize(name) != name)
        {
            _clanSubmitError.PackData(StringTableBase<StringTable>.Instance.GetString("CLANS:VALIDATION:ERROR:PROFANITY"));
            isValid = false;
        }
        else if (NameRules.ContainsSpecialCharacters(ref name))
        {
            _clanSubmitError.PackData(StringTableBase<StringTable>.Instance.GetString("CLANS:VALIDATION:ERROR:SPECIAL_CHARACTERS"));
            isValid = false;
        }
        // ContainsSpecialCharacters takes the name by ref, so the name sent to the update is
        // whatever value that call leaves in it.
        if (isValid)
        {
            TaskRunner.Instance.Run(CheckClanNameAndUpdate(name, null, null, null));
            // Clearing the flag stops the next unfocus from sending a refresh for a name that was
            // just submitted.
            _shouldDispatchRefreshDataMessage = false;
            return;
        }
        // On failure the error label is shown and then filled with the message packed into the
        // reused _clanSubmitError, and no request is sent.
        _mothershipEditView.DispatchGenericMessage(new GenericComponentMessage(MessageType.Show, string.Empty, ClanEditingViewConstants.NAME_ERROR_LABEL));
        _mothershipEditView.DispatchGenericMessage(new GenericComponentMessage(MessageType.SetData, ClanEditingViewConstants.NAME_ERROR_LABEL, string.Empty, _clanSubmitError));
    }
    
    YourClanEditingView _mothershipEditView;

    bool _shouldDispatchRefreshDataMessage;

    ShortCutMode _textEntryDisabledShortcutMode;

    FileBrowser _fileBrowser;

    /// <summary>
    /// Shared by every update run this controller starts; runs that overlap write to the same
    /// object.
    /// </summary>
    ClanData _clanInfo = new ClanData();

    ValidationDataContainer _clanSubmitError = new ValidationDataContainer(string.Empty);
}
