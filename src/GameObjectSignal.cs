/*
 * Holds a multicast GameObject callback that threads can subscribe to or unsubscribe from without
 * a lock; Emit calls each current subscriber in order.
 */
using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Simple observable that contains a single action for users to subscribe to.
/// </summary>
sealed class GameObjectSignal
{
    /// <summary>
    /// The no-op starting delegate lets Emit call the field without a null check before anyone
    /// subscribes.
    /// </summary>
    Action<GameObject> action = (GameObject gameObject) => { };

    public void Subscribe(Action<GameObject> act)
    {
        Action<GameObject> arg;
        Action<GameObject> a;
        // Compare-and-swap loop: the combined delegate is stored only if the field still holds the
        // value just read, otherwise it retries, so concurrent changes are not lost.
        do
        {
            a   = this.action;
            arg = (Action<GameObject>)Delegate.Combine(a, act);
        }
        while ((object) Interlocked.CompareExchange<Action<GameObject>>(ref this.action, arg, a) != (object) a);
    }

    public void Unsubscribe(Action<GameObject> act)
    {
        Action<GameObject> arg;
        Action<GameObject> a;
        do
        {
            a   = this.action;
            arg = (Action<GameObject>)Delegate.Remove(a, act);
        }
        while ((object) Interlocked.CompareExchange<Action<GameObject>>(ref this.action, arg, a) != (object) a);
    }

    public void Emit(GameObject gameObject)
    {
        action(gameObject);
    }
}
