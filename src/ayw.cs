using Svelto.Observer;

internal sealed class ayw : Observable<aie>
{
}
