/*
 * Serializable fog preset read through getter methods. It holds the fog start and end distances,
 * fog colour, sky dome fog density and start height, and a spot distance.
 */
using System;
using UnityEngine;
namespace EventSystem.DataStructures
{
    [Serializable]
	internal sealed class FogVisibilitySettings
	{
		/// <summary>
		/// Fields without an initializer start at zero until they are set in the inspector.
		/// </summary>
		[SerializeField] float _fogStartDistance;
		[SerializeField] float _skyDomeFogDensity;
		[SerializeField] int   _skyDomeFogStartHeight;
		/// <summary>
		/// These initializers give new presets their starting colour, end distance and spot
		/// distance; colour components use Unity's 0 to 1 range.
		/// </summary>
		[SerializeField] Color _fogColor = new Color(0.455f, 0.22f, 0.149f);
		[SerializeField] float _fogEndDistance = 140;
		[SerializeField] float _spotDistance = 216;

		internal Color GetFogColor()
		{
			return _fogColor;
		}

		internal float GetFogEndDistance()
		{
			return _fogEndDistance;
		}

		internal float GetFogStartDistance()
		{
			return _fogStartDistance;
		}

		internal float GetSkyDomeFogDensity()
		{
			return _skyDomeFogDensity;
		}

		internal int GetSkyDomeFogStartHeight()
		{
			return _skyDomeFogStartHeight;
		}

		public float GetSpotDistance()
		{
			return _spotDistance;
		}
	}
}
