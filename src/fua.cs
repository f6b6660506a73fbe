using Svelto.Context;
using Svelto.ECS;

internal sealed class fua : IEngine, IWaitForFrameworkDestruction
{
    readonly IAnalyticsSender _analyticsSender;
    readonly ITutorialController _tutorialController;

    public fua(IAnalyticsSender analyticsSender, ITutorialController tutorialController)
    {
        _analyticsSender = analyticsSender;
        _tutorialController = tutorialController;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
