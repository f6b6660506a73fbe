/*
 * Simple value pair of a locator id and a world position. SetValues overwrites both fields in
 * place, just as the constructor does.
 */
using UnityEngine;

namespace Simulation
{
    public struct GlowFloorEffectData
    {
        public int locatorId;
        public Vector3 position;

        public GlowFloorEffectData(int locatorId_, Vector3 position_)
        {
            locatorId = locatorId_;
            position = position_;
        }

        public void SetValues(int locatorId_, Vector3 position_)
        {
            locatorId = locatorId_;
            position = position_;
        }
    }
}
