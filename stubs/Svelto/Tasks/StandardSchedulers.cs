// Stand-in for the Svelto framework (Svelto.Tasks): the shared schedulers. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>The shared schedulers, each created on first use (with its hidden GameObject).</summary>
    public static class StandardSchedulers
    {
        static CoroutineMonoRunner _coroutineScheduler;
        static UpdateMonoRunner _updateScheduler;
        static LateMonoRunner _lateScheduler;
        static PhysicMonoRunner _physicScheduler;

        public static IRunner coroutineScheduler
        {
            get { return _coroutineScheduler ?? (_coroutineScheduler = new CoroutineMonoRunner("StandardCoroutineRunner")); }
        }

        public static IRunner updateScheduler
        {
            get { return _updateScheduler ?? (_updateScheduler = new UpdateMonoRunner("StandardUpdateRunner")); }
        }

        public static IRunner physicScheduler
        {
            get { return _physicScheduler ?? (_physicScheduler = new PhysicMonoRunner("StandardPhysicRunner")); }
        }

        /// <summary>Stops every task of the shared schedulers.</summary>
        public static void StopSchedulers()
        {
            if (_coroutineScheduler != null) _coroutineScheduler.StopAllCoroutines();
            if (_updateScheduler != null) _updateScheduler.StopAllCoroutines();
            if (_lateScheduler != null) _lateScheduler.StopAllCoroutines();
            if (_physicScheduler != null) _physicScheduler.StopAllCoroutines();
        }
    }
}
