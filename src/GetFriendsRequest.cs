/*
 * Shareable service request completing with a FriendList, plus a shared-flag getter and setter.
 */
using Svelto.ServiceLayer;

interface GetFriendsRequest : IServiceRequest, IAnswerOnComplete<FriendList>, IShareableRequest
{
    bool GetIsShared();
    void SetIsShared(bool isShared);
}
