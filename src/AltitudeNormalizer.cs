/*
 * Maps an entity's altitude into the range 0 to 1 between the source's minimum and maximum
 * altitude.
 */
using UnityEngine;

internal sealed class AltitudeNormalizer
{
    private readonly AltimeterSource _altimeterSource;

    public AltitudeNormalizer(AltimeterSource altimeterSource)
    {
        _altimeterSource = altimeterSource;
    }

    public float Normalize(uint entityId)
    {
        float altitude = _altimeterSource.GetAltitude(entityId);
        float maxAltitude = _altimeterSource.maxAltitude;
        float minAltitude = _altimeterSource.minAltitude;
        // InverseLerp clamps its result. With min 0 and max 200, altitude 50 gives 0.25 and
        // altitude 250 gives 1.
        float normalized = Mathf.InverseLerp(minAltitude, maxAltitude, altitude);
        return normalized;
    }
}
