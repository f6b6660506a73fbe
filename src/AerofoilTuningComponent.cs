/*
 * Holds five plain int/float values and three GameObject-keyed dictionaries behind get, set, add
 * and remove accessors, with no logic of its own. Each accessor reads or writes exactly the field
 * named in its body, whatever the two names suggest, so a caller gets the field behind the
 * accessor it calls. The dictionaries are created with the object and returned directly by their
 * getters, so callers see and mutate the live instances.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Simulation.Damage;
using HSDataStructures;
using Svelto.ES.Legacy;
internal sealed class AerofoilTuningComponent : ComponentBase, IComponent
{
    public int GetMinGroupSize() {
        return rotateSpeedDegreesWhenTargetIsOutOfSight;
    }
    private int  rotateSpeedDegreesWhenTargetIsOutOfSight = 2;

    public int GetMaxGroupSize() {
        return rotateSpeedDegreesWhenFiring;
    }
    /// <summary>
    /// Nothing in this class writes this field, so GetMaxGroupSize always returns 3.
    /// </summary>
    private int  rotateSpeedDegreesWhenFiring = 3;

    public int GetCurrentGroup() {
        return maxTargetingRadius;
    }
    /// <summary>
    /// Defaults to 0, as does the float field behind GetCurrentSpeed.
    /// </summary>
    private int  maxTargetingRadius;
    

    public float GetMaxSpeed() {
        return turnCosDirAssistMultiplier;
    }
    private float  turnCosDirAssistMultiplier = 10f;

    public float GetMaxTurnRate() {
        return targetAcquisitionDelay;
    }
    private float  targetAcquisitionDelay = 10f;

    public float GetCurrentSpeed() {
        return targetLossDelay;
    }
    private float  targetLossDelay;


    
    public Dictionary<UnityEngine.GameObject, float> GetTimers() {
        return foundTargets;
    }
    public  void RemoveTimer(UnityEngine.GameObject key) {
        foundTargets.Remove(key);
    }
    /// <summary>
    /// Dictionary.Add throws ArgumentException if the key is already present, and the same holds
    /// for AddCounter, AddDelay and AddDeadline; the Remove methods return quietly when the key is
    /// absent.
    /// </summary>
    public  void AddTimer(UnityEngine.GameObject key, float value) {
        foundTargets.Add(key, value);
    }
    private Dictionary<UnityEngine.GameObject, float> foundTargets = new Dictionary<UnityEngine.GameObject, float>();
    
    public Dictionary<UnityEngine.GameObject,   int> GetCounters() {
        return diveTransitionState;
    }
    public  void RemoveCounter(UnityEngine.GameObject key) {
        diveTransitionState.Remove(key);
    }
    public  void AddCounter(UnityEngine.GameObject key, int value) {
        diveTransitionState.Add(key, value);
    }
    private Dictionary<UnityEngine.GameObject,   int> diveTransitionState = new Dictionary<UnityEngine.GameObject, int>();

    
    public Dictionary<UnityEngine.GameObject, float> GetDelays() {
        return lostTargetTimes;
    }
    public  void RemoveDelay(UnityEngine.GameObject key) {
        lostTargetTimes.Remove(key);
    }
    public  void AddDelay(UnityEngine.GameObject key, float value) {
        lostTargetTimes.Add(key, value);
    }
    private Dictionary<UnityEngine.GameObject, float> lostTargetTimes = new Dictionary<UnityEngine.GameObject, float>();

    
    public Dictionary<UnityEngine.GameObject, float> GetDeadlines() {
        return lostTargetTurningTimes;
    }
    public  void RemoveDeadline(UnityEngine.GameObject key) {
        lostTargetTurningTimes.Remove(key);
    }
    public  void AddDeadline(UnityEngine.GameObject key, float value) {
        lostTargetTurningTimes.Add(key, value);
    }
    private Dictionary<UnityEngine.GameObject, float> lostTargetTurningTimes = new Dictionary<UnityEngine.GameObject, float>();
    public void SetMinGroupSize(int arg) {
        rotateSpeedDegreesWhenTargetIsOutOfSight = arg;
    }
    public void SetCurrentGroup(int arg) {
        maxTargetingRadius = arg;
    }
    public void SetMaxSpeed(float arg) {
        turnCosDirAssistMultiplier = arg;
    }
    public void SetMaxTurnRate(float arg) {
        targetAcquisitionDelay = arg;
    }
    public void SetCurrentSpeed(float arg) {
        targetLossDelay = arg;
    }
}
