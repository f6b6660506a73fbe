/*
 * Lets an animated color field drive a Projector material's _TintColor, seeding the field from the
 * material in Awake and writing back only when it changes.
 */
using UnityEngine;

public class AnimatedProjector : MonoBehaviour {

    private Material _material;

    public Color color;

    private Color _color;

    private void Awake() {
        _material = GetComponent<Projector>().material;
        _color = _material.GetColor("_TintColor");
        color = _color;
    }

    private void Update() {
        if (color != _color) {
            _color = color;
            _material.SetColor("_TintColor", _color);
        }
    }
}
