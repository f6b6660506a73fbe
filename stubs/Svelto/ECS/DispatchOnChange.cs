// Stand-in for the Svelto framework (Svelto.ECS): a value that tells its listeners when it changes. Written from the calls in src/.
using System.Collections.Generic;

namespace Svelto.ECS
{
    /// <summary>Setting value to something different from the current one calls the listeners; setting the same value does nothing.</summary>
    public class DispatchOnChange<T> : DispatchOnSet<T>
    {
        public DispatchOnChange(int senderID) : base(senderID)
        {
        }

        public DispatchOnChange()
        {
        }

        protected override void SetValue(T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(_value, newValue)) return;
            base.SetValue(newValue);
        }
    }
}
