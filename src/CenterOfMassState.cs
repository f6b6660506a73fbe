/*
 * Gets and sets a single Vector3 position through explicit accessor methods.
 */
using UnityEngine;

interface CenterOfMassState
{
    Vector3 GetPosition();
    void SetPosition(Vector3 position);
}
