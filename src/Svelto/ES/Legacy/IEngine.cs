/*
 * Legacy engine contract that reports accepted component types and takes components to add or
 * remove.
 */
using System;

namespace Svelto.ES.Legacy
{
    public interface IEngine
    {
        Type[] AcceptedComponents();

        void Add(IComponent obj);

        void Remove(IComponent obj);
    }
}
