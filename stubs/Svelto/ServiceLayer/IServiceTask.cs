// Stand-in for the Svelto framework (service layer): what TaskEnumerable reads from the request tasks it runs. Written from the calls in src/.
using Svelto.Tasks;

namespace Svelto.ServiceLayer
{
    /// <summary>A task that runs a service request: after it is done, succeeded tells how the request ended.</summary>
    interface IServiceTask : ITask
    {
        bool succeeded { get; }
    }
}
