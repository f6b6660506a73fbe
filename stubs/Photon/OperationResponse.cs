// Stand-in for the Photon network client (ExitGames.Client.Photon): the server's answer to an operation. Written from the calls in src/.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>
    /// The answer to one operation: the operation's code, a return code (0 is success), the server's
    /// debug message and the result parameters by byte key.
    /// </summary>
    public class OperationResponse
    {
        public byte OperationCode;

        public short ReturnCode;

        public string DebugMessage;

        public Dictionary<byte, object> Parameters;

        /// <summary>The parameter under that key, or null when the response lacks it.</summary>
        public object this[byte parameterCode]
        {
            get
            {
                object value;
                if (Parameters != null && Parameters.TryGetValue(parameterCode, out value))
                    return value;
                return null;
            }
            set
            {
                if (Parameters == null)
                    Parameters = new Dictionary<byte, object>();
                Parameters[parameterCode] = value;
            }
        }

        public override string ToString()
        {
            return string.Format("OperationResponse {0}: ReturnCode: {1}", OperationCode, ReturnCode);
        }
    }
}
