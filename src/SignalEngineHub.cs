/// <summary>
/// Links the signal engine with the engines it signals.
/// </summary>
internal sealed class SignalEngineHub
{
    fdg _signalEngine;
    ckd _floatEngine;
    HitReportEngine _hitReportEngine;
    WeaponCrosshairEngine _crosshairEngine;

    public void LinkEngines(fdg signalEngine, ckd floatEngine, HitReportEngine hitReportEngine, WeaponCrosshairEngine crosshairEngine)
    {
        _signalEngine = signalEngine;
        _floatEngine = floatEngine;
        _hitReportEngine = hitReportEngine;
        _crosshairEngine = crosshairEngine;
    }
}
