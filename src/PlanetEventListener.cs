/*
 * Advances its layer once for each join request, after registering as the primary handler on the
 * injected relay.
 */
using Svelto.IoC;

internal sealed class PlanetEventListener : LayerProvider, IInitialize
{
    [Inject]
    internal EventRelay PlanetEvents
	{
	    private get;
	    set;
	}

    void IInitialize.OnDependenciesInjected()
	{   
	    PlanetEvents.AddPrimaryHandler(OnJoinRequest);
	}

    private void OnJoinRequest(JoinRequest request)
    {
        AdvanceLayer();
    }
}
