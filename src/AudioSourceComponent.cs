using Svelto.ES.Legacy;

/// <summary>
/// A component that plays game audio and can stop it.
/// </summary>
internal interface AudioSourceComponent : IComponent
{
	void StopAudio();
}
