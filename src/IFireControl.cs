/*
 * Tracks a just-fired flag and the last fire time. It exposes dispatchers for shots that are
 * ready, about to be fired, or blocked by lack of mana.
 */
using Svelto.ECS.Legacy;

interface IFireControl
{
    bool justFired {get;set;}

    float lastFireTime {get;set;}

    Dispatcher<IFireControl, int> shotIsReadyToFire
    {
        get;
    }

    Dispatcher<IFireControl, int> shotIsGoingToBeFired
    {
        get;
    }

    /// <summary>
    /// Unlike the two dispatchers above, this one carries no int payload.
    /// </summary>
    Dispatcher<IFireControl> shotCantBeFiredDueToLackOfMana
    {
        get;
    }
}
