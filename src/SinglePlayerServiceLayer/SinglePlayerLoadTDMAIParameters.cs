/*
 * Plain struct carrying the local user's clan name, avatar and clan avatar; only localUserClan is
 * public, and the two avatars are internal.
 */
using JetBrains.Annotations;

namespace SinglePlayerServiceLayer
{
    public struct SinglePlayerLoadTDMAIParameters
    {
        [UsedImplicitly]
        public string localUserClan;
        internal AvatarDefinition localUserAvatar;
        internal AvatarDefinition localUserClanAvatar;
    }
}
