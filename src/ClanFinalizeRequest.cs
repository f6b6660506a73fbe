/*
 * Shareable service request completing with a ClanUpdateResult, plus a shared-flag getter and
 * setter.
 */
using Svelto.ServiceLayer;

interface ClanFinalizeRequest : IServiceRequest, IAnswerOnComplete<ClanUpdateResult>, IShareableRequest
{
    bool GetIsShared();
    void SetIsShared(bool isShared);
}
