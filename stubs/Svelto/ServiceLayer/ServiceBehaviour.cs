// Stand-in for the Svelto framework (Svelto.ServiceLayer): the description of a failed request and what the user may do about it. Written from the calls in src/.
using System;

namespace Svelto.ServiceLayer
{
    /// <summary>
    /// Carries what went wrong with a request (exception, reason, server code and texts for an
    /// error dialogue) and the two choices offered: MainBehaviour (usually retry) and Alternative.
    /// Failed(...) fills it in and calls the answer's failed callback with it.
    /// </summary>
    public class ServiceBehaviour
    {
        readonly string _serviceName;
        readonly string _ipPortOrAlias;
        readonly int _protocol;

        public ServiceBehaviour(string serviceName, string ipPortOrAlias, int protocol)
        {
            _serviceName = serviceName;
            _ipPortOrAlias = ipPortOrAlias;
            _protocol = protocol;
            mainText = "Retry";
        }

        public Exception exceptionThrown { get; set; }
        public ServiceReasonCode reasonID { get; set; }
        public string serverReason { get; set; }
        public int errorCode { get; set; }
        public string guidParameterCode { get; set; }

        public string errorTitle { get; set; }
        public string errorBody { get; set; }

        /// <summary>The main choice of the error dialogue and its label.</summary>
        public Action MainBehaviour { get; set; }
        public string mainText { get; set; }

        /// <summary>The other choice of the error dialogue and its label (null when there is none).</summary>
        public Action Alternative { get; private set; }
        public string alternativeText { get; private set; }

        public void SetAlternativeBehaviour(Action alternative, string text)
        {
            Alternative = alternative;
            alternativeText = text;
        }

        /// <summary>
        /// Records the exception and calls answer.failed with this behaviour. When composeTexts is
        /// true the dialogue title and body are filled from the service, the reason and the
        /// exception (texts already set are kept).
        /// </summary>
        public void Failed(Exception exception, IServiceFailedAnswer answer, bool composeTexts)
        {
            exceptionThrown = exception ?? new Exception("service request failed");

            if (composeTexts)
            {
                if (string.IsNullOrEmpty(errorTitle))
                    errorTitle = string.IsNullOrEmpty(_serviceName) ? "Service error" : _serviceName + " error";
                if (string.IsNullOrEmpty(errorBody))
                {
                    errorBody = exceptionThrown.Message;
                    if (reasonID != ServiceReasonCode.STR_REASON_CODE_NONE)
                        errorBody += " (" + reasonID + (errorCode != 0 ? " " + errorCode : "") + ")";
                }
            }

            if (answer != null && answer.failed != null)
                answer.failed(this);
        }
    }
}
