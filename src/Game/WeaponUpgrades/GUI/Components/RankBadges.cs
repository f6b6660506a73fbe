using UnityEngine;

namespace Game.WeaponUpgrades.GUI.Components
{
    /// <summary>
    /// The rank badges of a weapon upgrade widget.
    /// </summary>
    public class RankBadges : MonoBehaviour
    {
    }
}
