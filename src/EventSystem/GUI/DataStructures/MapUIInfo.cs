/*
 * Serializable map entry pairing a map name, empty by default, with its texture; both are set in
 * the inspector and read-only in code.
 */
using System;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	public class MapUIInfo
	{
		[SerializeField] Texture _mapTexture;
		[SerializeField] string _mapName = string.Empty;

		public string mapName
		{
			get
			{
				return _mapName;
			}
		}

		public Texture mapTexture
		{
			get
			{
				return _mapTexture;
			}
		}
	}
}
