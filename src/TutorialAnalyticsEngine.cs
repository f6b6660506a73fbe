/*
 * An engine that holds an analytics sender and a tutorial controller from its constructor. It uses
 * neither, and its framework-destruction callback does nothing.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class TutorialAnalyticsEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly IAnalyticsSender _analyticsSender;
    readonly ITutorialController _tutorialController;

    public TutorialAnalyticsEngine(IAnalyticsSender analyticsSender, ITutorialController tutorialController)
    {
        _analyticsSender = analyticsSender;
        _tutorialController = tutorialController;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
