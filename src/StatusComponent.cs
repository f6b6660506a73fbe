/// <summary>
/// Light and heavy acceleration delays, acceleration percent and force start time; all are
/// writable.
/// </summary>
interface StatusComponent
{
    float accelerationDelayLight {get;set;}
    float accelerationDelayHeavy {get;set;}
    float accelerationPercent {get;set;}
    float startApplyForceTime {get;set;}
}
