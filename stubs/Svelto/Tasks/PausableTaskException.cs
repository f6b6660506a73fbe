// Stand-in for the Svelto framework (Svelto.Tasks): the exception handed to a routine's onFail callback. Written from the calls in src/.
using System;

namespace Svelto.Tasks
{
    /// <summary>Wraps the exception thrown while a routine was running; InnerException is the original one.</summary>
    public class PausableTaskException : Exception
    {
        public PausableTaskException(Exception innerException)
            : base(innerException != null ? innerException.Message : "task failed", innerException)
        {
        }
    }
}
