/*
 * Receives a binder delegate that takes an IInputParameterSource callback and a Type.
 */
using System;

interface ITypeBinder
{
    void SetBinder(Action<Action<IInputParameterSource>, Type> binder);
}
