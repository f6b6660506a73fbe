/// <summary>
/// One player of a battle as the lobby describes it: names, robot, rank, team, avatars, clan and
/// the party the player came with (platoonId, -1 when none).
/// </summary>
internal sealed class FriendRecord
{
    public readonly string username;
    public readonly string displayName;
    public readonly string title;
    public readonly byte[] customAvatarBytes;
    public readonly uint xpRank;
    public readonly bool isPremium;
    public readonly string personalMessage;
    public readonly int cubeCount;
    public readonly int tierLevel;
    public readonly int teamId;
    public readonly AvatarDefinition avatar;
    public readonly string clanName;
    public readonly AvatarDefinition clanAvatar;
    public readonly bool hasGeneratedAvatar;
    public readonly string idString;
    public readonly string matchStats;
    public readonly int[] au;
    public readonly int playerId;
    public readonly System.Collections.Generic.Dictionary<int, int> xpTypes;
    public readonly byte[] clanAvatarBytes;
    public int platoonId = -1;
    public bool DeclinesFriendInvites { get; set; }

    public FriendRecord(string username, string displayName, string title, byte[] customAvatarBytes, uint xpRank, bool isPremium,
                        string personalMessage, int cubeCount, int tierLevel, int teamId, AvatarDefinition avatar, string clanName,
                        AvatarDefinition clanAvatar, bool hasGeneratedAvatar, string idString, string matchStats, int[] au, int playerId,
                        System.Collections.Generic.Dictionary<int, int> xpTypes, byte[] clanAvatarBytes)
    {
        this.username = username;
        this.displayName = displayName;
        this.title = title;
        this.customAvatarBytes = customAvatarBytes;
        this.xpRank = xpRank;
        this.isPremium = isPremium;
        this.personalMessage = personalMessage;
        this.cubeCount = cubeCount;
        this.tierLevel = tierLevel;
        this.teamId = teamId;
        this.avatar = avatar;
        this.clanName = clanName;
        this.clanAvatar = clanAvatar;
        this.hasGeneratedAvatar = hasGeneratedAvatar;
        this.idString = idString;
        this.matchStats = matchStats;
        this.au = au;
        this.playerId = playerId;
        this.xpTypes = xpTypes;
        this.clanAvatarBytes = clanAvatarBytes;
    }

    public string DisplayName { get { return displayName; } }

    public int UserId { get { return playerId; } }

    public int TeamId { get { return teamId; } }

    public int team { get { return teamId; } }

    public string Name { get { return username; } }

    public int Flags { get { return teamId; } }

    public int Level { get { return tierLevel; } }

    /// <summary>
    /// The robot name, the robot's unique id and its cube count, as the match record takes them.
    /// </summary>
    public string RobotName { get { return title; } }

    public string RobotId { get { return idString; } }

    public int RobotCubeCount { get { return cubeCount; } }

    /// <summary>
    /// True for a human player: generated avatars belong to the server's bots.
    /// </summary>
    public bool IsHuman { get { return !hasGeneratedAvatar; } }
}
