/*
 * Stores an AI machine's movement data, filled one field at a time through setters when it spawns
 * and read through IAIGameObjectMovementDataComponent. Position and forward are not stored. Each
 * call reads them from the rigidbody, so they follow it as physics moves it.
 */
using UnityEngine;

namespace Simulation.SinglePlayer
{
    /// <summary>
    /// The movement data of an AI machine, filled when it spawns: its player, team, rigidbody,
    /// size, speeds, object and muzzle. Position and forward are read from the rigidbody.
    /// </summary>
    internal sealed class AIGameObjectMovementData : IAIGameObjectMovementDataComponent
    {
        int _playerId;
        string _playerName;
        int _teamId;
        Rigidbody _rigidbody;
        float _radius;
        float _speed;
        float _turnSpeed;
        Vector3[] _bounds;
        GameObject _gameObject;
        Transform _muzzleTransform;

        public Rigidbody rigidBody { get { return _rigidbody; } }
        /// <summary>
        /// SetRigidbody must be called first; with no rigidbody set, this read throws a
        /// NullReferenceException.
        /// </summary>
        public Vector3 position { get { return _rigidbody.position; } }
        public Vector3 forward { get { return _rigidbody.transform.forward; } }
        public float horizontalRadius { get { return _radius; } }
        /// <summary>
        /// Returns the stored array itself, so a caller's changes reach this data.
        /// </summary>
        public Vector3[] minmax { get { return _bounds; } }

        /// <summary>
        /// Each setter overwrites one field; any field never set keeps its default of 0 or null.
        /// </summary>
        public void SetPlayerId(int playerId) { _playerId = playerId; }
        public void SetPlayerName(string playerName) { _playerName = playerName; }
        public void SetTeamId(int teamId) { _teamId = teamId; }
        public void SetRigidbody(Rigidbody rigidbody) { _rigidbody = rigidbody; }
        public void SetRadius(float radius) { _radius = radius; }
        public void SetSpeed(float speed) { _speed = speed; }
        public void SetTurnSpeed(float turnSpeed) { _turnSpeed = turnSpeed; }
        public void SetBounds(Vector3[] bounds) { _bounds = bounds; }
        public void SetGameObject(GameObject gameObject) { _gameObject = gameObject; }
        public void SetMuzzleTransform(Transform muzzleTransform) { _muzzleTransform = muzzleTransform; }
    }
}
