/*
 * Exposes a spotter's settable world position and spot range, plus a read-only inner spot range.
 */
using UnityEngine;

namespace Simulation.Sight
{
    public interface ISpotterComponent
    {
        Vector3 spotPositionWorld { get; set; }
        float spotRange { get; set; }

        float innerSpotRange { get; }
    }
}
