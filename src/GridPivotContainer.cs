/*
 * Exposes an inspector-set pivot transform and lateral flag through getter methods.
 */
using UnityEngine;

internal class GridPivotContainer : MonoBehaviour
{
	[SerializeField]
	Transform gridPivot;

    [SerializeField]
	bool isLateral;

    public Transform GetGridPivot()
    {
        return gridPivot;
    }

    public bool GetIsLateral()
    {
        return isLateral;
    }
}
