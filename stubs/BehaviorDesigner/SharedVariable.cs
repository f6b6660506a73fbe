// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): a variable shared between a tree and its tasks. Written from the calls in src/.
using System;

namespace BehaviorDesigner.Runtime
{
    /// <summary>A named value shared by the tasks of a tree, read and written without its type.</summary>
    public abstract class SharedVariable
    {
        public string Name { get; set; }

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public override string ToString()
        {
            object value = GetValue();
            return value == null ? "(null)" : value.ToString();
        }
    }

    /// <summary>A shared variable holding one value of type T.</summary>
    [Serializable]
    public abstract class SharedVariable<T> : SharedVariable
    {
        protected T mValue;

        public T Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public override object GetValue()
        {
            return mValue;
        }

        /// <summary>Stores the value; null stores the type's default.</summary>
        public override void SetValue(object value)
        {
            mValue = value == null ? default(T) : (T)value;
        }
    }
}
