/*
 * Serializable pairing of a planet atmosphere value with the sprite name shown for it. Both are
 * set in the inspector and read-only in code, and the name defaults to empty.
 */
using System;
using EventSystem.DataStructures;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	public class AtmosphereRuleUIInfo
	{
		[SerializeField] PlanetAtmosphere _planetAtmosphere;
		[SerializeField] string _spriteName = string.Empty;

		public PlanetAtmosphere planetAtmosphere
		{
			get
			{
				return _planetAtmosphere;
			}
		}

		public string spriteName
		{
			get
			{
				return _spriteName;
			}
		}
	}
}
