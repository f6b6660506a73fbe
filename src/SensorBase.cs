/*
 * Sensor data with accessors for speed, timestamp, velocity, drag, per-wheel speeds and gear
 * index. It also has DispatchOnSet dispatchers for a moving flag and for speed.
 */
using UnityEngine;
using Svelto.ECS;

interface SensorBase
{
    DispatchOnSet<bool> GetMovingDispatcher();
    float GetSpeed();
    void SetSpeed(float speed);
    System.DateTime GetTimestamp();
    void SetTimestamp(System.DateTime timestamp);
    Vector3 GetVelocity();
    void SetVelocity(Vector3 velocity);
    float GetDrag();
    void SetDrag(float drag);
    float[] GetWheelSpeeds();
    void SetWheelSpeeds(float[] wheelSpeeds);
    int GetGearIndex();
    void SetGearIndex(int gearIndex);
    DispatchOnSet<float> GetSpeedDispatcher();
}
