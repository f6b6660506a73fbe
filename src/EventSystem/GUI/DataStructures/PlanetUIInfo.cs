/*
 * Serializable per-planet entry holding the planet name, its atmosphere and gravity values, and an
 * array of visibility rule entries. Each visibility entry maps a map visibility to a sprite name.
 * All values are set in the inspector, and the array getter returns the stored array itself.
 */
using System;
using EventSystem.DataStructures;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	public class PlanetUIInfo
	{
		[SerializeField] PlanetAtmosphere _planetAtmosphere;
		[SerializeField] PlanetGravity _planetGravity;
		[SerializeField] PlanetVisibilityRuleUIInfo[] _planetVisibilityRuleUIInfos;
		[SerializeField] string _planetName = string.Empty;

		public string planetName
		{
			get
			{
				return _planetName;
			}
		}

		public PlanetVisibilityRuleUIInfo[] planetVisibilityRuleUIInfos
		{
			get
			{
				return _planetVisibilityRuleUIInfos;
			}
		}

		public PlanetAtmosphere planetAtmosphere
		{
			get
			{
				return _planetAtmosphere;
			}
		}

		public PlanetGravity planetGravity
		{
			get
			{
				return _planetGravity;
			}
		}
	}
}
