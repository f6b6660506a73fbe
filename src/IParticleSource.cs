/// <summary>
/// Returns an array of Unity ParticleSystem instances held by the implementer.
/// </summary>
internal interface IParticleSource
{
  UnityEngine.ParticleSystem[] GetParticleSystems();
}
