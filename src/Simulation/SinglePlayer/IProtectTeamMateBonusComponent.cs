/*
 * Holds a settable attacked player id and timestamp, and a get-only cache of int-keyed
 * uint-to-uint dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Simulation.SinglePlayer
{
    public interface IProtectTeamMateBonusComponent
    {
        int attackedPlayerId { get; set; }
        Dictionary<int, Dictionary<uint, uint>> cachedcubes { get; }
        DateTime timestamp { get; set; }
    }
}
