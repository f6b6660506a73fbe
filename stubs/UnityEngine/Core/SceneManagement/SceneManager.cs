// Stand-in for the game engine's API (UnityEngine.SceneManagement): loading scenes. Written from the calls in src/.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scenes are not part of this build, so a load only records the scene's name as the active scene
    /// (and restarts Time.timeSinceLevelLoad); its operation ends at the start of the next frame.
    /// </summary>
    public static class SceneManager
    {
        private static string s_ActiveSceneName = string.Empty;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_OnFinish = () =>
            {
                s_ActiveSceneName = sceneName;
                Time.MarkLevelLoaded();
                Debug.Log("Scene loaded: " + sceneName);
            };
            FrameLoop.AfterFrameStart(op.Finish);
            return op;
        }
    }
}
