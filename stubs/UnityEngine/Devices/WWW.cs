// Stand-in for the game engine's API (UnityEngine): WWW, a web request. Plain stand-in with no network: a request is done at once, with an error, no response headers and no body. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        public const string NoNetworkError = "no network";

        private readonly byte[] m_Bytes = new byte[0];
        private readonly Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            this.postData = postData;
            requestHeaders = headers != null ? new Dictionary<string, string>(headers) : new Dictionary<string, string>();
        }

        public string url { get; private set; }
        internal byte[] postData { get; private set; }
        internal Dictionary<string, string> requestHeaders { get; private set; }

        public bool isDone { get { return true; } }
        public string error { get { return NoNetworkError; } }
        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
        public Dictionary<string, string> responseHeaders { get { return new Dictionary<string, string>(m_ResponseHeaders); } }

        public override bool keepWaiting { get { return !isDone; } }

        public void Dispose() { }
    }
}
