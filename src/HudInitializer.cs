using Svelto.IoC;
using UnityEngine;

/// <summary>
/// Injects every MonoBehaviour of the HUD object, inactive ones included.
/// </summary>
internal sealed class HudInitializer
{
	public void Setup(GameObject hud, IContainer container)
	{
		foreach (MonoBehaviour component in hud.GetComponentsInChildren<MonoBehaviour>(true))
			if (component != null)
				container.Inject(component);
	}
}
