using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

namespace RCNetwork.Server.Photon
{
    /// <summary>
    /// Sends the clan's name, description, avatar and type to the social server as a clan data
    /// change. Values not set are sent as they are (null).
    /// </summary>
    internal sealed class ClanSaveRequestImpl : PhotonRequestBase, ClanSaveRequest
    {
        ClanData _clanData;

        public ClanSaveRequestImpl() : base(StringLookup.iiz(115530013), StringLookup.iiz(115530041), 0)
        {
        }

        public void Inject(ClanData clanData)
        {
            _clanData = clanData;
        }

        protected override byte GetOperationCode()
        {
            return (byte)SocialOperationCode.ChangeClanData;
        }

        protected override OperationRequest CreateOperationRequest()
        {
            var parameters = new Dictionary<byte, object>(4);
            parameters.Add((byte)SocialParameterCode.ClanName, _clanData.GetClanName());
            parameters.Add((byte)SocialParameterCode.ClanDescription, _clanData.GetClanTag());
            parameters.Add((byte)SocialParameterCode.ClanAvatarBytes, _clanData.GetEmblem());
            parameters.Add((byte)SocialParameterCode.ClanType, _clanData.GetClanType());
            return new OperationRequest
            {
                OperationCode = GetOperationCode(),
                Parameters = parameters
            };
        }
    }
}
