/*
 * Holds float, count, index and flag values, each with get and set methods. It also exposes two
 * DispatchOnSet bool dispatchers, a primary and a secondary one.
 */
using Svelto.ECS;

interface IDispatchableValueStore
{
    float GetFloatValue();
    void SetFloatValue(float value);
    int GetCountValue();
    void SetCountValue(int count);
    int GetIndexValue();
    void SetIndexValue(int index);
    bool GetFlagValue();
    void SetFlagValue(bool flag);
    DispatchOnSet<bool> GetFlagDispatcher();
    DispatchOnSet<bool> GetSecondaryFlagDispatcher();
}
