/*
 * Entity view exposing a base component and its team base config.
 */
using Svelto.ECS;

#pragma warning disable 649
internal sealed class BaseSlotEntityView : EntityView
{
    public BaseComponent Base;
    public readonly TeamBaseConfig Config;
}
#pragma warning restore 649
