/*
 * Unity component whose Start callback has an empty body and changes no state.
 */
using UnityEngine;

internal sealed class SetFogFromSceneFog : MonoBehaviour
{
    #region Methods

    #region Unity

    private void Start()
    {
    }

    #endregion

    #endregion
}
