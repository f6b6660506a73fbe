/*
 * Entity view exposing a cube component and its colour component.
 */
using Svelto.ECS;

#pragma warning disable 649
internal sealed class CubeEntityView2 : EntityView
{
	public CubeComponent2 cubeComponent;
	public ColorComponent colorComponent;
}
#pragma warning restore 649
