// Stand-in for the Svelto framework (Svelto.DataStructures): a typed weak reference. Written from the calls in src/.
namespace Svelto.DataStructures
{
    /// <summary>Holds its target weakly; IsValid is true while the target is alive (and, for engine
    /// objects, not destroyed).</summary>
    public class WeakReference<T> where T : class
    {
        readonly System.WeakReference _reference;

        public WeakReference(T target)
        {
            _reference = new System.WeakReference(target);
        }

        public T Target
        {
            get { return _reference.Target as T; }
            set { _reference.Target = value; }
        }

        public bool IsValid
        {
            get
            {
                object target = _reference.Target;
                if (target == null) return false;
                var engineObject = target as UnityEngine.Object;
                if (!ReferenceEquals(engineObject, null)) return engineObject != null;
                return true;
            }
        }
    }
}
