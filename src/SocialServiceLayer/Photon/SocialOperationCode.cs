/*
 * Byte operation codes for the social service, arranged in numbered blocks for friends, platoons,
 * settings, chat, clans, season rewards and invite checks, with unassigned values between blocks.
 */
using JetBrains.Annotations;

namespace SocialServiceLayer.Photon
{
    /// <summary>
    /// PublicAPI and UsedImplicitly keep JetBrains analysis from reporting the type or its members
    /// as unused.
    /// </summary>
    [PublicAPI, UsedImplicitly]
    public enum SocialOperationCode : byte
    {
        /// <summary>
        /// Friend operations use 0 to 6; 7 to 9 have no member.
        /// </summary>
        InviteFriend = 0,
        AcceptFriend = 1,
        DeclineFriend = 2,
        RemoveFriend = 3,
        RequestFriendList = 4,
        CancelFriendInvite = 5,
        MyAvatarHasChanged = 6,
        /// <summary>
        /// Platoon operations use 10 to 14 and 17 to 20; 15 and 16 are skipped.
        /// </summary>
        InviteToPlatoon = 10,
        AcceptPlatoonInvite = 11,
        DeclinePlatoonInvite = 12,
        LeavePlatoon = 13,
        KickFromPlatoon = 14,
        SetPlatoonMemberStatus = 17,
        GetPlatoonData = 18,
        GetPlatoonInvites = 19,
        UNUSED_CheckPartyRobotTiers = 20,
        /// <summary>
        /// Settings use 24 and 25, then numbering resumes at 30 for chat and clans.
        /// </summary>
        GetSettings = 24,
        SetSetting = 25,
        StartFriendChat = 30,
        CreateClan = 31,
        SearchClans = 32,
        GetClanInfo = 33,
        JoinClan = 34,
        InviteToClan = 35,
        AcceptClanInvite = 36,
        DeclineClanInvite = 37,
        ChangeClanMemberRank = 38,
        GetClanInvites = 39,
        LeaveClan = 40,
        RemoveFromClan = 41,
        ChangeClanData = 42,
        GetMyClanInfo = 43,
        DeclineAllClanInvites = 44,
        CancelClanInvite = 45,
        RenameClan = 46,
        PlatoonRobotTierChange = 47,
        /// <summary>
        /// Reward codes start here; 48, 49 and 56 have no member.
        /// </summary>
        FetchSeasonRewards = 50,
        ReclaimSeasonRewardsRequest = 51,
        ValidateSeasonRewardsRequest = 52,
        GetNewPreviousBattleRewardsRequest = 53,
        HasNewPreviousBattleRewardsRequest = 54,
        CollectPreviousBattleRewardsRequest = 55,
        PollClanExperience = 57,
        GetPlayerCanBeInvitedToCustomGame = 58,
        GetPlayerCanBeInvitedToRegularParty = 59,
        CalculatePlayerMMRBasedOnPreviousBattle = 60,
    }
}
