/// <summary>
/// Player settings, each a get and set pair: volume, pitch, a mute flag, a name, sensitivity,
/// brightness and contrast; the interface itself places no range on any float.
/// </summary>
internal interface IPlayerSettings
{
  float GetVolume();

  void SetVolume(float volume);

  float GetPitch();

  void SetPitch(float pitch);

  bool IsMuted();

  void SetMuted(bool muted);

  string GetName();

  void SetName(string name);

  float GetSensitivity();

  void SetSensitivity(float sensitivity);

  float GetBrightness();

  void SetBrightness(float brightness);

  float GetContrast();

  void SetContrast(float contrast);
}
