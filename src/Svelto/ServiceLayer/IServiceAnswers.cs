/*
 * Callback contracts for service requests. Every answer exposes a failed action taking a
 * ServiceBehaviour, and success answers add a succeed action with or without a payload.
 */
using System;

namespace Svelto.ServiceLayer
{
    public interface IAnswerOnComplete
    {
        /// <summary>
        /// SetAnswer returns an IServiceRequest, so Execute can be called on the result.
        /// </summary>
        IServiceRequest SetAnswer(IServiceAnswer answer);
    }

    public interface IAnswerOnComplete<TSuccessParam>
    {
        IServiceRequest SetAnswer(IServiceAnswer<TSuccessParam> answer);
    }

    public interface IAnswerOnFail
    {
        IServiceRequest SetAnswer(IServiceFailedAnswer answer);
    }

    public interface IServiceFailedAnswer
    {
        Action<ServiceBehaviour> failed { get; }
    }

    public interface IServiceAnswer : IServiceFailedAnswer
    {
        Action succeed { get; }
    }

    public interface IServiceAnswer<Success> : IServiceFailedAnswer
    {
        Action<Success> succeed { get; }
    }
}
