/*
 * Fetches the ParticleSystem on the same GameObject once in Awake, so Retarget must only run after
 * Awake; Retarget copies a configuration's scale onto that system's transform.
 */
using UnityEngine;
namespace EnginesGUI
{
    public class RetargetableParticleComponentImplementor : MonoBehaviour,
        BaseComponent
    {
        private ParticleSystem _particle;
        void Awake()
        {
            _particle = GetComponent<ParticleSystem>();
        }
        public void Retarget(ParticleConfiguration particleConfig)
        {
            // The transform is written only when the scale differs, so repeated identical
            // retargets leave it untouched.
            if (_particle.transform.localScale != particleConfig.scale)
            {
                _particle.transform.localScale = particleConfig.scale;
            }
        }
    }
}
