/// <summary>
/// Read-only force point transform plus a settable force point position and its offset.
/// </summary>
internal interface IForcePoint
{
  UnityEngine.Transform forcePointTransform { get; }

  UnityEngine.Vector3 forcePoint { get; set; }

  UnityEngine.Vector3 forcePointOffset { get; set; }
}
