/*
 * An Observable of ColliderBuffer2 values that adds no members of its own.
 */
using Svelto.Observer;

sealed class HealthObservable : Observable<ColliderBuffer2> {}
