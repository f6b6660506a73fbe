/*
 * Warning element whose visibility is its GameObject's active flag, so hiding deactivates the
 * whole object.
 */
using UnityEngine;

namespace Simulation.Elimination.GUI
{
	internal class EliminationHudWarning : MonoBehaviour, IVisibleElement
	{
		public bool shown
		{
			get
			{
				return base.gameObject.activeSelf;
			}
			set
			{
				base.gameObject.SetActive(value);
			}
		}
	}
}
