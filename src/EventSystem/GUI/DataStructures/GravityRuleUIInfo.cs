/*
 * Serializable pairing of a planet gravity value with the sprite name shown for it. Both are set
 * in the inspector and read-only in code, and the name defaults to empty.
 */
using System;
using EventSystem.DataStructures;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	public class GravityRuleUIInfo
	{
		[SerializeField] PlanetGravity _planetGravity;
		[SerializeField] string _spriteName = string.Empty;

		public PlanetGravity planetGravity
		{
			get
			{
				return _planetGravity;	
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
