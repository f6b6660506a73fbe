/// <summary>
/// Exposes a single float scalar that implementers let callers read and replace.
/// </summary>
internal interface ActionTimer
{
  float GetScalar();

  void SetScalar(float scalar);
}
