using UnityEngine;

/// <summary>
/// The blur behind the interface: the camera effects it turns on and off together.
/// </summary>
internal sealed class InterfaceBlurEffect : MonoBehaviour
{
	[SerializeField] Behaviour[] effects = new Behaviour[0];

	public void EnableEffects(bool enabled)
	{
		for (int i = 0; i < effects.Length; i++)
		{
			effects[i].enabled = enabled;
		}
	}
}
