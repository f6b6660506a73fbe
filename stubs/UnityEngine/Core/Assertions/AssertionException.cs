// Stand-in for the game engine's API (UnityEngine.Assertions): the exception a failed assertion throws. Written from the calls in src/.
namespace UnityEngine.Assertions
{
    public class AssertionException : UnityException
    {
        public AssertionException(string message, string userMessage)
            : base(string.IsNullOrEmpty(userMessage) ? message : message + "\n" + userMessage)
        {
        }
    }
}
