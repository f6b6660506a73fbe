/*
 * Serializable pairing of a map visibility value with the sprite name shown for it. Both are set
 * in the inspector and read-only in code, and the name defaults to empty.
 */
using System;
using EventSystem.DataStructures;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	public class PlanetVisibilityRuleUIInfo
	{
		[SerializeField] MapVisibility _mapVisibility;
		[SerializeField] string _spriteName = string.Empty;

		public MapVisibility mapVisibility
		{
			get
			{
				return _mapVisibility;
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
