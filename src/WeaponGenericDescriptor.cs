/// <summary>
/// Entity descriptor that builds a single WeaponDefinition entity view.
/// </summary>
internal sealed class WeaponGenericDescriptor : Svelto.ECS.GenericEntityDescriptor<WeaponDefinition>
{
}
