/*
 * Serializable holder for token fields: identity names, email, its verification flag and a list of
 * flags.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Services
{
    [System.Serializable]
    internal sealed class TokenPayload
    {
        public string PublicId;
        public string DisplayName;
        public string RobocraftName;
        public string EmailAddress;
        public bool EmailVerified;
        public List<string> Flags;
    }
}
