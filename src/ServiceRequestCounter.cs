/// <summary>
/// Returns a count for each kind: only kind 0 is counted, as the number of entries in _requestList
/// once _responseData is set, and otherwise zero.
/// </summary>
internal sealed class ServiceRequestCounter : ServiceRequestBase5 {
    public ServiceRequestCounter(AnswerServices answerServices, Svelto.ServiceLayer.IServiceRequestFactory requestFactory, ClanDataStore clanDataStore, ObserverHub observerHub) : base(answerServices, requestFactory, clanDataStore, observerHub) {
    }
    public override int CountForKind(int kind) {
        if (kind == 0) {
            if (_responseData == null) {
                return 0;
            }
            return _requestList.Count;
        }
        // Any kind other than 0, negative values included, yields zero.
        return 0;
    }
}
