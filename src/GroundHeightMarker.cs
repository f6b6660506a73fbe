/*
 * Registers itself with the injected registry in Start, so the registry must be injected before
 * Start runs.
 */
using Svelto.IoC;
using UnityEngine;

sealed internal class GroundHeightMarker : MonoBehaviour
{
	[Inject]
	public GroundHeightRegistry groundHeight
	{
		private get;
		set;
	}

	void Start()
	{
		groundHeight.Register(this);
	}
}
