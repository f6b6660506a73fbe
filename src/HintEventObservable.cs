/*
 * A Svelto Observable specialised for ShortcutHintEvent values, adding no members of its own.
 */
using Svelto.Observer;

internal sealed class HintEventObservable : Observable<ShortcutHintEvent>
{
    
}
