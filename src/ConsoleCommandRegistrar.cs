/*
 * Adds four social chat commands to the console when dependencies are injected, and removes them
 * by the same lookup keys on framework destruction. Two of them share a handler that resolves a
 * platform name with a lobby service request and sends the invite from the answer callback. One
 * invites directly once a party is ready, and one invites with the local player's own friend and
 * hardware ids. Invites and notifications go through MessageSink.
 */
using System;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class ConsoleCommandRegistrar : IInitialize, IWaitForFrameworkDestruction
{
	[Inject]
	internal ConsoleRegistry Console { private get; set; }

	[Inject]
	internal CubeSpawnService MessageSink { private get; set; }

	[Inject]
	internal DataSource LookupService { private get; set; }

	[Inject]
	internal PlatformIdentityService ChannelService { private get; set; }

	[Inject]
	internal LobbyApi RequestFactory { private get; set; }

	public void OnDependenciesInjected()
	{
		// Each call passes a lookup key, the Social category, a string-table text, a handler and
		// the values 1 and int.MaxValue.
		Console.AddChatCommand(StringLookup.Get(115526275), ConsoleRegistry.CommandDefinitions.CommandCategory.Social, StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115526299)), InviteByPlatformName, 1, int.MaxValue);
		Console.AddChatCommand(StringLookup.Get(115526328), ConsoleRegistry.CommandDefinitions.CommandCategory.Social, StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115526322)), InviteByPlatformName, 1, int.MaxValue);
		Console.AddChatCommand(StringLookup.Get(115526354), ConsoleRegistry.CommandDefinitions.CommandCategory.Social, StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115526374)), delegate(string s)
		{
			// Blank input returns false; every other path returns true, including the ones that
			// only show a notification.
			if (StringUtility.IsNullOrWhiteSpace(s))
			{
				return false;
			}
			if (MessageSink.GetCurrentParty() == null)
			{
				MessageSink.AddNotification(Localization.Get(StringLookup.Get(115526225), true));
				return true;
			}
			if (!MessageSink.IsPartyReady())
			{
				// A party that exists but is not ready throws instead of returning.
				throw new Exception(StringLookup.Get(115526260));
			}
			MessageSink.SendLobbyInvite(s, null, LookupService.GetInviter());
			return true;
		}, 1, int.MaxValue);
		Console.AddChatCommand(StringLookup.Get(115526153), ConsoleRegistry.CommandDefinitions.CommandCategory.Social, StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115526145)), InviteWithLocalIdentity, 1, int.MaxValue);
	}

	public void OnFrameworkDestroyed()
	{
		Console.RemoveChatCommand(StringLookup.Get(115526275));
		Console.RemoveChatCommand(StringLookup.Get(115526328));
		Console.RemoveChatCommand(StringLookup.Get(115526354));
		Console.RemoveChatCommand(StringLookup.Get(115526153));
	}

	private bool InviteByPlatformName(string s)
	{
		string receiverFriendId;
		string receiverPlatformId;
		// Splits the target text into a platform id and an optional friend id; the answer callback
		// below captures the friend id.
		ConsoleRegistry.GetPlatformInfoFromTarget(s, out receiverPlatformId, out receiverFriendId);
		// Naming the logged-in user, compared case-insensitively under the current culture, shows
		// a notice and sends nothing; this check runs before the empty check.
		if (receiverPlatformId.Equals(Authentication.User.Username, StringComparison.CurrentCultureIgnoreCase))
		{
			MessageSink.AddNotification(StringTableBase<StringTable>.Instance.GetString("CHAT_CMMS_THANKS"));
			return true;
		}
		if (string.IsNullOrEmpty(receiverPlatformId))
		{
			return false;
		}
		InviteByPlatformIdService inviteByPlatformIdService = ((IServiceRequestFactory)RequestFactory).Create<InviteByPlatformIdService>();
		inviteByPlatformIdService.Inject(receiverPlatformId);
		InviteByPlatformIdService inviteByPlatformIdService2 = inviteByPlatformIdService;
		Action<PlatformNameResolutionResponse> onComplete = delegate(PlatformNameResolutionResponse a)
		{
			OnPlatformNameResolved(a, receiverFriendId);
		};
		// The invite is sent from the answer callback through OnPlatformNameResolved, and errors
		// go to the error dialogue, so the true returned here does not by itself mean an invite
		// went out.
		inviteByPlatformIdService2.SetAnswer(new ServiceAnswer<PlatformNameResolutionResponse>(onComplete, ErrorDialogueService.ShowError)).Execute();
		return true;
	}

	private void OnPlatformNameResolved(PlatformNameResolutionResponse response, string receiverFriendId)
	{
		if (response.responseStatus == PlatformNameResolutionResponseStatus.NameNotFound)
		{
			MessageSink.AddNotification(Localization.Get("CHAT_CMMS_NO_PLAYER_FOUND", true));
			return;
		}
		if (response.responseStatus == PlatformNameResolutionResponseStatus.InternalError)
		{
			MessageSink.AddNotification(Localization.Get("SRVC_PRTS_STTS_text_0", true));
			return;
		}
		// With no friend id in the target, the invite goes to the resolved platform user;
		// otherwise the resolved ids are sent together with that friend id.
		if (string.IsNullOrEmpty(receiverFriendId))
		{
			MessageSink.SendLobbyInviteToPlatformUser(response.friendId, response.hardwareId);
			return;
		}
		MessageSink.SendLobbyInviteWithPlatformId(response.friendId, response.hardwareId, receiverFriendId);
	}

	private bool InviteWithLocalIdentity(string s)
	{
		if (StringUtility.IsNullOrWhiteSpace(s))
		{
			return false;
		}
		// Uses the local player's own ids; if either is blank the player only gets a notice and no
		// invite is sent.
		string friendId = ChannelService.GetFriendId();
		string hardwareId = ChannelService.GetHardwareId();
		if (StringUtility.IsNullOrWhiteSpace(friendId) || StringUtility.IsNullOrWhiteSpace(hardwareId))
		{
			MessageSink.AddNotification(Localization.Get(StringLookup.Get(115526061), true));
			return true;
		}
		MessageSink.SendLobbyInviteWithPlatformId(friendId, hardwareId, s);
		return true;
	}
}
