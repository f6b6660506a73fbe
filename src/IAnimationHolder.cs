/*
 * Exposes a single read-only Unity Animation component reference.
 */
using UnityEngine;

interface IAnimationHolder
{

    Animation animation
    {
        get;
    }
}
