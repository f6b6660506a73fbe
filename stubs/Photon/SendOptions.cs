// Stand-in for the Photon network client (ExitGames.Client.Photon): how an operation is to be sent. Written for the peer stand-in.
namespace ExitGames.Client.Photon
{
    /// <summary>Reliability, channel and encryption of one send; the stand-in peer keeps them with the queued operation.</summary>
    public struct SendOptions
    {
        public static readonly SendOptions SendReliable = new SendOptions { Reliability = true };

        public static readonly SendOptions SendUnreliable = new SendOptions { Reliability = false };

        public bool Reliability;

        public byte Channel;

        public bool Encrypt;
    }
}
