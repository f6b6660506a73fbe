/// <summary>
/// Links the signal engine with the engines it signals.
/// </summary>
internal sealed class dbp
{
    fdg _signalEngine;
    ckd _floatEngine;
    cys _hitReportEngine;
    eug _crosshairEngine;

    public void agye(fdg signalEngine, ckd floatEngine, cys hitReportEngine, eug crosshairEngine)
    {
        _signalEngine = signalEngine;
        _floatEngine = floatEngine;
        _hitReportEngine = hitReportEngine;
        _crosshairEngine = crosshairEngine;
    }
}
