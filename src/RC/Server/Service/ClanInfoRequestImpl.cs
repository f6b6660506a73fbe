/*
 * Asks the social server for the player's own clan with an operation that carries no parameters.
 * From the answer it reads four clan fields by parameter code into a ClanInfo.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer;
using SocialServiceLayer.Photon;

namespace RC.Server.Service
{
    /// <summary>
    /// Asks the social server for the player's own clan. An answer without a clan name means the
    /// player is in no clan and gives null.
    /// </summary>
    internal sealed class ClanInfoRequestImpl : RequestBase<ClanInfo>, ClanInfoRequest
    {
        public ClanInfoRequestImpl() : base(StringLookup.iiz(115530013), StringLookup.iiz(115530041), 0)
        {
        }

        protected override byte GetOperationCode()
        {
            return (byte)SocialOperationCode.GetMyClanInfo;
        }

        protected override OperationRequest CreateOperationRequest()
        {
            // Takes the operation code from GetOperationCode so the two stay in step, and sends an
            // empty parameter dictionary.
            return new OperationRequest
            {
                OperationCode = GetOperationCode(),
                Parameters = new Dictionary<byte, object>()
            };
        }

        protected override ClanInfo ProcessResponse(OperationResponse response)
        {
            // Only the clan name decides membership. Once it is present, the other three fields
            // are read and cast directly, so a missing one throws KeyNotFoundException and a value
            // of another type throws InvalidCastException.
            if (response.Parameters.ContainsKey((byte)SocialParameterCode.ClanName) == false)
                return null;

            string clanName = (string)response.Parameters[(byte)SocialParameterCode.ClanName];
            string clanDescription = (string)response.Parameters[(byte)SocialParameterCode.ClanDescription];
            ClanType clanType = (ClanType)response.Parameters[(byte)SocialParameterCode.ClanType];
            int clanSize = (int)response.Parameters[(byte)SocialParameterCode.ClanSize];
            return new ClanInfo(clanName, clanDescription, clanType, clanSize);
        }
    }
}
