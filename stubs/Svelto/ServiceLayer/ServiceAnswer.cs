// Stand-in for the Svelto framework (Svelto.ServiceLayer): answers that a request calls back when it completes. Written from the calls in src/.
using System;

namespace Svelto.ServiceLayer
{
    /// <summary>An answer with no result: succeed() on success, failed(behaviour) on failure.</summary>
    public class ServiceAnswer : IServiceAnswer
    {
        public ServiceAnswer(Action<ServiceBehaviour> failed)
        {
            this.failed = failed;
        }

        public ServiceAnswer(Action succeed, Action<ServiceBehaviour> failed)
        {
            this.succeed = succeed;
            this.failed = failed;
        }

        public Action succeed { get; private set; }
        public Action<ServiceBehaviour> failed { get; private set; }
    }

    /// <summary>An answer carrying a result: succeed(result) on success, failed(behaviour) on failure.</summary>
    public class ServiceAnswer<TSuccess> : IServiceAnswer<TSuccess>
    {
        public ServiceAnswer(Action<TSuccess> succeed)
        {
            this.succeed = succeed;
        }

        public ServiceAnswer(Action<TSuccess> succeed, Action<ServiceBehaviour> failed)
        {
            this.succeed = succeed;
            this.failed = failed;
        }

        public Action<TSuccess> succeed { get; private set; }
        public Action<ServiceBehaviour> failed { get; private set; }
    }
}
