/*
 * Writable force-applied flag and a writable force direction vector.
 */
using UnityEngine;

interface TeamComponent
{
    bool forceApplied { get; set; }

    Vector3 forceDirection { get; set; }
}
