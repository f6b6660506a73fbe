/// <summary>
/// Writable grounded flag and a count of grounded wheels.
/// </summary>
interface IGroundedState
{
    bool grounded {get;set;}
    int groundedWheelCount {get;set;}
}
