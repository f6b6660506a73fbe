/*
 * Exposes the two containers assigned in the inspector as the referenced GameObjects. Each read
 * builds a new array, with single player first and quick play second.
 */
using EventSystem.GUI.Entities;
using Svelto.ECS;
using UnityEngine;
namespace EventSystem.GUI.Implementors
{
	sealed class EventSystemReferenceHolders : MonoBehaviour, IReferencedGameObjects
    {
#pragma warning disable 649
		/// <summary>
		/// These fields are set only through Unity serialization, so the unassigned-field warning
		/// is suppressed.
		/// </summary>
		[SerializeField] GameObject containerQuickPlay;
		[SerializeField] GameObject containerSinglePlayer;
#pragma warning restore 649
        public GameObject[] referencedGOs
        {
            get
            {
                return new[]{
                    containerSinglePlayer,
                    containerQuickPlay
                };
            }
        }
    }
}
