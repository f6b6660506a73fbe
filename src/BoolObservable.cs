/*
 * An observable of bool values that adds no members to Svelto's Observable<bool>.
 */
using Svelto.Observer;

sealed class BoolObservable : Observable<bool> { }
