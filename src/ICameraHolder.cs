/*
 * Read-only camera plus a read-write originalCamera; both are the same UnityEngine Camera type.
 */
using UnityEngine;

interface ICameraHolder
{
    UnityEngine.Camera camera {get;}


    Camera originalCamera {get;set;}
}
