using System;
using System.Diagnostics;

namespace Log
{
    /// <summary>
    /// Runs an action and writes how long it took to the console.
    /// </summary>
    internal static class ExecutionTime
    {
        public static void Log(Action action)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            action();
            stopwatch.Stop();
            Utility.Console.Log(action.Method.Name + " " + stopwatch.ElapsedMilliseconds + " ms");
        }
    }
}
