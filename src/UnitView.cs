/*
 * Entity view that exposes one unit component to engines querying it.
 */
using Svelto.ECS;

internal sealed class UnitView : EntityView
{
	public UnitComponent unitComponent;
}
