/// <summary>
/// Lets a component be pointed at a new EnginesGUI particle configuration through Retarget.
/// </summary>
internal interface BaseComponent
{
  void Retarget(EnginesGUI.ParticleConfiguration configuration);
}
