/*
 * ScriptableObject asset holding a vertical gravity value set in the inspector and exposed as a
 * vector along the Y axis only.
 */
using UnityEngine;
namespace EventSystem.DataStructures
{
	[CreateAssetMenu(menuName = "ScriptableObjects/GravitySettings",
		fileName = "GravitySettings", order = 5)]
	internal sealed class GravitySettings : ScriptableObject
	{
        [SerializeField]
        float verticalGravity = -14.81f;

        internal Vector3 gravityVector
        {
            get
            {
                // With the default, this returns (0, -14.81, 0); each read builds a new vector.
                return new Vector3(0, verticalGravity, 0);
            }
        }
	}
}
