/*
 * Fans character input out to any number of subscribers. Handlers are added and removed with
 * lock-free compare-and-swap loops on one combined delegate, and HandleCharacterInput invokes
 * whichever delegate is current at that moment.
 */
using System;
using Svelto.ES.Legacy;

internal sealed class CharacterInputRelay : IDbvEventSource, ICharacterInputListener, IComponentBase, IComponent {
    private System.Action<CharacterInput> inputHandlers;
    public CharacterInputRelay() {}
    public void AddHandler(System.Action<CharacterInput> handler) {
        System.Action<CharacterInput> current = inputHandlers;
        System.Action<CharacterInput> previous;
        do {
            previous = current;
            // CompareExchange returns the value it found. If another thread changed the field
            // after it was read, the loop retries from that newer value, so a concurrent add is
            // not lost.
            current = System.Threading.Interlocked.CompareExchange(ref inputHandlers, (System.Action<CharacterInput>) System.Delegate.Combine(previous, handler), current);
        }
        while ((object) current != (object) previous);
    }
    public void RemoveHandler(System.Action<CharacterInput> handler) {
        System.Action<CharacterInput> current = inputHandlers;
        System.Action<CharacterInput> previous;
        do {
            previous = current;
            // Delegate.Remove drops the last matching entry and leaves the list unchanged when the
            // handler is absent. Removing the only handler sets the field to null.
            current = System.Threading.Interlocked.CompareExchange(ref inputHandlers, (System.Action<CharacterInput>) System.Delegate.Remove(previous, handler), current);
        }
        while ((object) current != (object) previous);
    }
    public void HandleCharacterInput(CharacterInput input) {
        // Does nothing if no handler is registered, since the invocation list is then null.
        System.Action<CharacterInput> handlers = inputHandlers;
        if (handlers != null) handlers.Invoke(input);
    }
}
