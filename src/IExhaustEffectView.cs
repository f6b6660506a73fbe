/*
 * Exposes primary and secondary GameObjects, a TrailRenderer and an anchor Transform. It also
 * gives read-only trail settings such as material, widths, offset, speed, timings and maximum
 * alpha.
 */
using UnityEngine;

interface IExhaustEffectView
{
    GameObject GetPrimaryObject();
    GameObject GetSecondaryObject();
    TrailRenderer GetTrailRenderer();
    Transform GetAnchorTransform();

    Material GetTrailMaterial();

    float GetTrailWidth();

    float GetTrailEndWidth();

    float GetTrailFadeTime();

    Vector3 GetTrailOffset();

    float GetTrailSpeed();

    /// <summary>
    /// Intensity and emitting state are the only values this view lets callers write; every other
    /// member is a getter.
    /// </summary>
    float GetTrailIntensity();
    void SetTrailIntensity(float intensity);

    bool IsEmitting();
    void SetEmitting(bool emitting);

    float GetTrailTime();

    float GetTrailDelay();

    float GetFadeInTime();

    float GetFadeOutTime();

    float GetMaxAlpha();
}
