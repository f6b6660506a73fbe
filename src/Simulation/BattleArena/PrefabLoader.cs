using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// Makes the root object of an arena structure, with the body the structure moves with.
	/// </summary>
	internal static class PrefabLoader
	{
		public static PrefabHandle Load()
		{
			GameObject root = new GameObject();
			Rigidbody body = root.AddComponent<Rigidbody>();
			return new PrefabHandle(root, body);
		}
	}
}
