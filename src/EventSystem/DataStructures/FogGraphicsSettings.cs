/*
 * ScriptableObject asset, created from the editor's ScriptableObjects/FogGraphicsSettings menu,
 * that holds three fog presets for good, poor and very poor visibility. Internal code reads each
 * preset through its own getter.
 */
using UnityEngine;
namespace EventSystem.DataStructures
{
	[CreateAssetMenu(menuName = "ScriptableObjects/FogGraphicsSettings",
		fileName = "FogGraphicsSettings", order = 3)]
	internal sealed class FogGraphicsSettings : ScriptableObject
	{
		/// <summary>
		/// The presets are filled in through the inspector and have no setters in code.
		/// </summary>
		[SerializeField] FogVisibilitySettings _goodVisibility;
		[SerializeField] FogVisibilitySettings _poorVisibility;
		[SerializeField] FogVisibilitySettings _veryPoorVisibility;

        internal FogVisibilitySettings goodVisibility
        {
            get
            {
                return _goodVisibility;
            }
        }

        internal FogVisibilitySettings poorVisibility
        {
            get
            {
                return _poorVisibility;
            }
        }

        internal FogVisibilitySettings veryPoorVisibility
        {
            get
            {
                return _veryPoorVisibility;
            }
        }
    }
}
