/*
 * Entity view that carries a single ViewComponent field.
 */
using Svelto.ECS;

internal sealed class GenericEntityView : EntityView {
    public ViewComponent component;
    public GenericEntityView() {}
}
