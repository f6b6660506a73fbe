/*
 * Executable service request whose completion answer is of type dul.
 */
using Svelto.ServiceLayer;

interface IDulServiceRequest : IServiceRequest, IAnswerOnComplete<dul>
{
    void Execute();
}
