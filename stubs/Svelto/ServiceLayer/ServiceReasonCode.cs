// Stand-in for the Svelto framework (Svelto.ServiceLayer): why a service request failed. Written from the calls in src/.
namespace Svelto.ServiceLayer
{
    public enum ServiceReasonCode
    {
        STR_REASON_CODE_NONE,
        STR_REASON_CODE_CONNECTION_FAILED,
        STR_REASON_CODE_SERVER_IS_NOT_AVAILABLE,
        STR_REASON_CODE_IMPOSSIBLE_TO_SEND_MESSAGE,
        STR_REASON_CODE_SERVER_ERROR,
    }
}
