/*
 * Exposes a read-only regular parent GameObject reference.
 */
using UnityEngine;

interface IRegularParentHolder
{

    GameObject regularParent {get;}
}
