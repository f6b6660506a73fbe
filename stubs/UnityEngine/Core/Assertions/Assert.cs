// Stand-in for the game engine's API (UnityEngine.Assertions): assertions that throw on failure. Written from the calls in src/.
namespace UnityEngine.Assertions
{
    /// <summary>Checks that throw an AssertionException when they fail.</summary>
    public static class Assert
    {
        public static void IsTrue(bool condition)
        {
            IsTrue(condition, null);
        }

        public static void IsTrue(bool condition, string message)
        {
            if (!condition) throw new AssertionException("Assertion failure. Value was False\nExpected: True", message);
        }

    }
}
