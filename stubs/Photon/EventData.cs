// Stand-in for the Photon network client (ExitGames.Client.Photon): an event pushed by the server. Written from the calls in src/.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>An event from the server: its code and its parameters by byte key.</summary>
    public class EventData
    {
        public byte Code;

        public Dictionary<byte, object> Parameters;

        public override string ToString()
        {
            return string.Format("Event {0}.", Code);
        }
    }
}
