/*
 * Exposes a Rigidbody, a velocity and an angular velocity, a FasterList of Renderers, and a
 * writable airborne flag.
 */
using UnityEngine;
using Svelto.DataStructures;

interface IRobotBodyView
{
    Rigidbody GetRigidbody();

    Vector3 GetVelocity();

    Vector3 GetAngularVelocity();

    FasterList<Renderer> GetRenderers();

    bool IsAirborne();
    void SetIsAirborne(bool isAirborne);
}
