/*
 * Byte type codes: Friend is 0 and PlatoonMember is 1.
 */
using JetBrains.Annotations;

namespace SocialServiceLayer.Photon
{
    [PublicAPI, UsedImplicitly]
    public enum SocialTypeCode : byte
    {
        Friend,
        PlatoonMember
    }
}
