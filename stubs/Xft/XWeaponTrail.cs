// Stand-in for the effects library (Xft): the weapon-trail effect component. Plain: it draws nothing. Written from the calls in src/.
using UnityEngine;

namespace Xft
{
    /// <summary>A trail drawn behind a moving weapon; the renderer is not rebuilt, so it draws nothing.</summary>
    public class XWeaponTrail : MonoBehaviour
    {
    }
}
