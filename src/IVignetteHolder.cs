/*
 * Supplies a DamageVignetteIndicator through one getter.
 */
using Simulation.Hardware;

interface IVignetteHolder
{
    DamageVignetteIndicator GetVignette();
}
