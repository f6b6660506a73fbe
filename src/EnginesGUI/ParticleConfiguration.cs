/*
 * Serializable particle settings holding the local scale a retargetable particle takes.
 */
using System;
using UnityEngine;
namespace EnginesGUI
{
    [Serializable]
    public class ParticleConfiguration
    {
        public Vector3 scale;
    }
}
