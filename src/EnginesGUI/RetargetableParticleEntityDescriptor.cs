using Svelto.ECS;
namespace EnginesGUI
{
    /// <summary>
    /// Builds the view of a retargetable particle: the particle it retargets and its rules.
    /// </summary>
    internal class RetargetableParticleEntityDescriptor : GenericEntityDescriptor<BaseSlotEntityView>
    {
    }
}
