// Stand-in for the Photon network client (ExitGames.Client.Photon): an operation sent to the server. Written from the calls in src/.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>One operation for the server: its code and its parameters by byte key.</summary>
    public class OperationRequest
    {
        public byte OperationCode;

        public Dictionary<byte, object> Parameters;
    }
}
