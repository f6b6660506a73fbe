// Stand-in for the Svelto framework (Svelto.Tasks): a scheduler that steps tasks. Written from the calls in src/.
using System.Collections;

namespace Svelto.Tasks
{
    public interface IRunner
    {
        /// <summary>Adds a task to be stepped by this runner until it ends.</summary>
        void StartCoroutine(IEnumerator task);
    }
}
