/*
 * Hands systems a cosmetic action's main particle system, its particle system array, and friendly
 * and enemy tint colours set in the inspector.
 */
namespace Game.GUI.PlayerID
{
    using Game.GUI;
    using UnityEngine;

    internal class CosmeticActionVFXImplementor : MonoBehaviour, IParticleView
    {
        internal Color EnemyPsColor
        {
            get { return enemyPsColor; }
        }

        internal Color FriendlyPsColor
        {
            get { return friendlyPsColor; }
        }

        [SerializeField] private ParticleSystem _mainParticleSystem;
        [SerializeField] private ParticleSystem[] _particleSystems;
        /// <summary>
        /// Blue and red apply only until the inspector stores other values.
        /// </summary>
        [SerializeField] Color friendlyPsColor = Color.blue;
        [SerializeField] Color enemyPsColor = Color.red;

        /// <summary>
        /// Neither this nor defaultCycleCount is set here; they stay null and 0 until a caller
        /// assigns them.
        /// </summary>
        public Renderer mainParticleSystemRenderer { get; set; }

        public int defaultCycleCount { get; set; }

        public ParticleSystem mainParticleSystem
        {
            get { return _mainParticleSystem; }
        }

        public ParticleSystem[] particleSystems
        {
            get { return _particleSystems; }
        }
    }
}
