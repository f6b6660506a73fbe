/*
 * Plays a named clip on the attached Animation, re-fetching it so calls made before Start still
 * work.
 */
using UnityEngine;

class AnimationPlayer : MonoBehaviour {

    private Animation _animation;

    void Start() {
        _animation = GetComponent<Animation>();
    }

    public void Play(string animationName) {
        _animation = GetComponent<Animation>();
        _animation.Play(animationName);
    }
}
