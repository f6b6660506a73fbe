/*
 * Executable service request completing with TauntsDeserialisedData.
 */
using Svelto.ServiceLayer;

interface TauntsDataRequest : IServiceRequest, IAnswerOnComplete<TauntsDeserialisedData>
{
    void Execute();
}
