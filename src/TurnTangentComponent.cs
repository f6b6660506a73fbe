/// <summary>
/// Read-only tangential turn acceleration and tangential maximum turn speed.
/// </summary>
interface TurnTangentComponent
{
    float turnTangentalAcceleration {get;}
    float turnTangentalMaxSpeed {get;}
}
