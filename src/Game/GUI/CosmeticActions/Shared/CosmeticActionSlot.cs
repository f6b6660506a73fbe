#region NAMESPACES

using System;
using UnityEngine;
using Svelto.ECS;
using Simulation;

#endregion NAMESPACES

namespace Game.GUI.CosmeticActions.Shared
{
    /// <summary>
    /// This defines each CA Wheel slot
    /// </summary>
    [Serializable]
    public enum CosmeticActionSlot
    {
        /// <summary>
        ///     * 
        ///   *   *
        ///     *
        /// </summary>
        Slot_1 = 0x0,

        /// <summary>
        ///     * 
        ///   * * *
        ///  * * * *
        ///   * * *
        ///     *
        /// </summary>
        Slot_2,

        /// <summary>
        ///    * * *
        ///  * * * * *
        /// * * * * * *
        ///  * * * * *
        ///    * * *
        /// </summary>
        Slot_3,

        /// <summary>
        ///     * * *
        ///   * * * * *
        ///  * * * * * *
        ///   * * * * *
        ///     * * *
        /// </summary>
        Slot_4,

        /// <summary>
        ///      * 
        ///    * * *
        ///  * * * * *
        ///   * * * *
        ///    * *
        /// </summary>
        Slot_5,

        /// <summary>
        ///      * 
        ///   * * * *
        ///  * * * * *
        ///    * * *
        ///      *
        /// </summary>
        Slot_6,

    }
}
