/*
 * Byte parameter keys for social requests and responses. Most values are explicit, but several
 * members have none and so take the previous value plus one.
 */
using JetBrains.Annotations;

namespace SocialServiceLayer.Photon
{
    [PublicAPI, UsedImplicitly]
    public enum SocialParameterCode : byte
	{
		Guid = 0,
		UserName = 1,
		IsOnline = 2,
		Status = 3,
		Count = 4,
		FriendList = 5,
		CustomAvatar = 6,
		UserList = 7,
		UserExists = 8,
		AvatarInfo = 9,
		InviteAccepted = 10,
		InQueue = 11,
	    UserName2 = 12,
	    UseCustomAvatar = 13,
	    AvatarId = 14,
        PlatoonMember = 15,
        PlatoonId = 16,
        PlatoonLeader = 17,
        PlatoonTargetPlayerName = 18,
        InviterName = 19,
        PartyRobotTiersStatus = 20,
        Settings = 30,
        ClanName = 31,
        ClanDescription = 32,
        ClanAvatarBytes = 33,
        ClanType = 34,
        ClanSize = 35,
        ClanMembers = 36,
        ClanMemberState = 37,
        ClanMemberRank = 38,
        SearchString = 39,
        DaysSinceActive = 40,
        StartRange = 41,
        Clans = 42,
        EndRange = 43,
        NewClanName = 44,

        /// <summary>
        /// ClanLeader has no explicit value and follows 44, so it is 45.
        /// </summary>
        ClanLeader,
        
        HasReclaimedSeasonReward = 46,
        SeasonRobitsReward = 47,
        SeasonXP = 48,
		SeasonMonth = 49,
        NewRobitsTotal = 50,

        /// <summary>
        /// These four implicit members continue from 50: XPToRobitsConversionRatio is 51,
        /// XPRewardLeaguePart 52, THISONECANALSOBEREUSED 53 and AverageSeasonXPForEveryone 54.
        /// </summary>
        XPToRobitsConversionRatio,
    
        XPRewardLeaguePart,

        THISONECANALSOBEREUSED,
        
        AverageSeasonXPForEveryone,

        /// <summary>
        /// ClansTotalSeasonXP is 55, and 56 has no member before NewSeasonXP.
        /// </summary>
        ClansTotalSeasonXP,
        NewSeasonXP = 57,

        /// <summary>
        /// XPRewardBase follows 57 as 58, and XPRewardPremiumPart is 59.
        /// </summary>
        XPRewardBase,
        XPRewardPremiumPart,
        HasNewPreviousBattleResults = 60,
        /// <summary>
        /// XPRewardPartyPart follows 60 as 61; 62 is unassigned.
        /// </summary>
        XPRewardPartyPart,
	    SeasonYear = 63,

        GetXPMultiplierForBrawl = 64,
        GetPlayerCanBeInvitedInputUserName = 65,
        GetPlayerCanBeInvitedResponse = 66,
		
		/// <summary>
		/// 67 has no member, nor do 73 and 74 further down.
		/// </summary>
		RobitsReward = 68,
        PremiumRobitsReward = 69,

        NO_LONGER_USED1111 = 70,
		NO_LONGER_USED111 = 71,
        LongPlayMultiplier = 72,

        DisplayName = 75,

        MultipleFriendAvatarInfos = 76,

        PlayerMMR = 77,
        RobotTier = 78,
    }
}
