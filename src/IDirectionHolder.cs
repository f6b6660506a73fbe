/*
 * Direction vector as a read-only property alongside a separate distance getter.
 */
using UnityEngine;

interface IDirectionHolder
{
    float GetDistance();
    Vector3 direction { get; }
}
