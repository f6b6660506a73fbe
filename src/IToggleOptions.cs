/// <summary>
/// Enabled and inverted flags plus an integer quality, each with getter and setter.
/// </summary>
internal interface IToggleOptions
{
  bool IsEnabled();

  void SetEnabled(bool enabled);

  bool IsInverted();

  void SetInverted(bool inverted);

  int GetQuality();

  void SetQuality(int quality);
}
