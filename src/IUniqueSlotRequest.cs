/*
 * Executable service request that is also an ITask, completing with a UniqueSlotIdentifier.
 */
using Svelto.ServiceLayer;
using Svelto.Tasks;

interface IUniqueSlotRequest : IServiceRequest, IAnswerOnComplete<UniqueSlotIdentifier>, ITask, IAbstractTask
{
    void Execute();
}
