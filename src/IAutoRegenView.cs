/// <summary>
/// Legacy component view that sets a seconds timer label and plays two auto-regen animations, only
/// the second of which can be stopped.
/// </summary>
internal interface IAutoRegenView : Svelto.ES.Legacy.IComponent
{
  void SetTimerLabel(int seconds, bool visible);

  void PlayFirstAutoRegenAnimation();

  void PlaySecondAutoRegenAnimation();

  void StopSecondAutoRegenAnimation();
}
