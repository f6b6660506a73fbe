/*
 * A Svelto engine that keeps a navigation service, a DTU listener and a fem registry, each given
 * once at construction and held readonly.
 */
using Svelto.ECS;

internal sealed class bee : IEngine
{
    readonly NavigationService _navigationService;
    readonly IDtuListener _dtuListener;
    readonly fem _registry;

    public bee(NavigationService navigationService, IDtuListener dtuListener, fem registry)
    {
        _navigationService = navigationService;
        _dtuListener = dtuListener;
        _registry = registry;
    }
}
