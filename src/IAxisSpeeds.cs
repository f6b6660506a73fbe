/// <summary>
/// Read-only positive and negative axis vectors with settable per-axis maximum speeds and an
/// overall maxSpeed scalar.
/// </summary>
internal interface IAxisSpeeds
{
  UnityEngine.Vector3 positiveAxis { get; }

  UnityEngine.Vector3 negativeAxis { get; }

  UnityEngine.Vector3 positiveAxisMaxSpeed { get; set; }

  UnityEngine.Vector3 negativeAxisMaxSpeed { get; set; }

  float maxSpeed { get; set; }
}
