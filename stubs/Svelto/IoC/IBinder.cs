// Stand-in for the Svelto framework (Svelto.IoC): the binding step returned by IContainer.Bind. Written from the calls in src/.
namespace Svelto.IoC
{
    public interface IBinder<TContract>
    {
        /// <summary>One instance of TImplementation, built on first request through its constructor and then injected.</summary>
        void AsSingle<TImplementation>() where TImplementation : TContract;

        /// <summary>The given object answers every request for the contract.</summary>
        void AsInstance(TContract instance);

        /// <summary>The provider is asked for the object at each request.</summary>
        void ToProvider(IProvider<TContract> provider);
    }
}
