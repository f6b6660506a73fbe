/*
 * Hit bar view exposing the health bar object, front and back UISprites, a glow Animation and a
 * hit highlight object. It also provides a pool and a live list of HitHighlights, plus timing
 * values.
 */
using Svelto.DataStructures;
using UnityEngine;


interface IHitBarView
{
    GameObject healthBarGameObject
    {
        get;
    }

    UISprite frontBar
    {
        get;
    }

    UISprite backBar
    {
        get;
    }

    Animation glowAnimation
    {
        get;
    }

    GameObject hitHighlight
    {
        get;
    }

    ObjectPool<Simulation.GUI.HitHighlight> highlightPool
    {
        get;
    }

    FasterList<Simulation.GUI.HitHighlight> liveHighlights
    {
        get;
    }

    float timeToGroupHits
    {
        get;
    }

    float backBarSpeed
    {
        get;
    }

    /// <summary>
    /// timeSinceLastHit is the only writable member here; the rest, including glowStartTime, are
    /// read-only.
    /// </summary>
    float timeSinceLastHit {get;set;}
    float glowStartTime { get; }
}
