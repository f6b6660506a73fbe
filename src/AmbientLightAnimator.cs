/*
 * Writes ambientIntensity into the global RenderSettings every frame.
 */
using UnityEngine;

public class AmbientLightAnimator : MonoBehaviour {

    public float ambientIntensity = 1f;

    void Update() {
        RenderSettings.ambientIntensity = ambientIntensity;
    }
}
