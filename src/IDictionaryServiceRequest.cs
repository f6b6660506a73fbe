/*
 * Executable service request completing with a string-keyed Dictionary whose values are lq.
 */
using Svelto.ServiceLayer;
using System.Collections.Generic;

interface IDictionaryServiceRequest : IServiceRequest, IAnswerOnComplete<Dictionary<string, lq>>
{
    void Execute();
}
