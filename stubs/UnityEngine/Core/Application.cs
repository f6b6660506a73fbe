// Stand-in for the game engine's API (UnityEngine): the running application. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>
    /// The application: Quit asks the wantsToQuit handlers, and a handler answering false cancels that
    /// quit; otherwise Quit only records that it was asked for. OpenURL only logs (the host decides when
    /// the run ends).
    /// </summary>
    public static class Application
    {
        private static bool s_QuitRequested;

        public static event System.Func<bool> wantsToQuit;

        public static void Quit()
        {
            if (wantsToQuit != null)
                foreach (System.Func<bool> handler in wantsToQuit.GetInvocationList())
                    if (!handler()) return;
            if (!s_QuitRequested) Debug.Log("Application.Quit requested");
            s_QuitRequested = true;
        }

        /// <summary>No browser here: the address is only logged.</summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }
    }
}
