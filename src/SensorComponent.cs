/// <summary>
/// Spinning part settings and state: read-only spin force, deceleration, spinning and blur
/// transforms and blur renderer, with settable current and normalized spinning speeds.
/// </summary>
internal interface SensorComponent
{
  float spinForce { get; }

  float spinDeceleration { get; }

  UnityEngine.Transform spinningTransform { get; }

  UnityEngine.Transform blurTransform { get; }

  UnityEngine.Renderer GetBlurRenderer();

  float currentSpinningSpeed { get; set; }

  float normalizedSpinningSpeed { get; set; }
}
