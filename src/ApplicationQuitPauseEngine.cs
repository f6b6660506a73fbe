using System.Collections;
using Svelto.Context;
using Svelto.ECS;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// The pause engine: while the framework runs, a quit of the application is put to the pause gate;
/// a quit the gate holds (the match's quit report is still being sent) waits, and goes ahead once
/// the gate allows it.
/// </summary>
internal sealed class ApplicationQuitPauseEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly IServiceRequestFactory _serviceRequestFactory;
    readonly IPauseGate _pauseGate;

    public ApplicationQuitPauseEngine(IServiceRequestFactory serviceRequestFactory, IPauseGate pauseGate)
    {
        _serviceRequestFactory = serviceRequestFactory;
        _pauseGate = pauseGate;
        Application.wantsToQuit += OnWantsToQuit;
    }

    public void OnFrameworkDestroyed()
    {
        Application.wantsToQuit -= OnWantsToQuit;
    }

    bool OnWantsToQuit()
    {
        if (_pauseGate.IsQuitAllowed())
            return true;
        TaskRunner.Instance.Run(QuitWhenAllowed());
        return false;
    }

    IEnumerator QuitWhenAllowed()
    {
        while (!_pauseGate.IsQuitAllowed())
            yield return null;
        Application.Quit();
    }
}
