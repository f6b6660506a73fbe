using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Base of the social data sources: the loaded answer and the entries taken from it, counted by
/// kind.
/// </summary>
internal abstract class ServiceRequestBase5
{
    protected readonly AnswerServices _answerServices;
    protected readonly IServiceRequestFactory _requestFactory;
    protected readonly ClanDataStore _clanDataStore;
    protected readonly ObserverHub _observerHub;

    protected readonly List<HeaderDto> _requestList = new List<HeaderDto>();
    protected HeaderDto[] _responseData;

    protected ServiceRequestBase5(AnswerServices answerServices, IServiceRequestFactory requestFactory, ClanDataStore clanDataStore, ObserverHub observerHub)
    {
        _answerServices = answerServices;
        _requestFactory = requestFactory;
        _clanDataStore = clanDataStore;
        _observerHub = observerHub;
    }

    public abstract int CountForKind(int kind);
}
