/// <summary>
/// Legacy component fade step with a fade-in flag, priority and duration, executed per
/// WorldSwitchMode.
/// </summary>
internal interface IWorldSwitchFade : Svelto.ES.Legacy.IComponent
{
  bool FadeIn { get; }

  int Priority { get; }

  float Duration { get; }

  void Execute(WorldSwitchMode mode);
}
