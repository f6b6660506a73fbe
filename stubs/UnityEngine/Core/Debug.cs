// Stand-in for the game engine's API (UnityEngine): logging to the console. Written from the calls in src/.
using System;

namespace UnityEngine
{
    /// <summary>Writes log lines to the console (Console.WriteLine), errors and exceptions marked as such.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            switch (type)
            {
                case LogType.Warning: text = "Warning: " + text; break;
                case LogType.Error: text = "Error: " + text; break;
                case LogType.Assert: text = "Assert: " + text; break;
                case LogType.Exception: text = "Exception: " + text; break;
            }
            Console.WriteLine(text);
        }
    }
}
