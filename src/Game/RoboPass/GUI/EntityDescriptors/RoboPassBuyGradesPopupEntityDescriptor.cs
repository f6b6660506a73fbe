/*
 * Six descriptor holders, each binding one RoboPass UI entity descriptor through Svelto's
 * GenericEntityDescriptorHolder so a scene object can state which entity it builds. The classes
 * add no members, so all of their behaviour comes from the generic base.
 */
namespace Game.RoboPass.GUI.EntityDescriptors
{
    using Svelto.ECS;

    internal class RoboPassGetRoboPassPlusButtonEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassGetRoboPassPlusButtonEntityDescriptor>
    {
    }

    internal class RoboPassScreenGetPremiumEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassScreenGetPremiumEntityDescriptor>
    {
    }

    internal class RoboPassSeasonTimeUIEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassSeasonTimeUIEntityDescriptor>
    {
    }

    internal class RoboPassSeasonTitleUIEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassSeasonTitleUIEntityDescriptor>
    {
    }

    internal class RoboPassShowBuyGradesPopupButtonEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassShowBuyGradesPopupButtonEntityDescriptor>
    {
    }

    internal class RoboPassXpGradeUIEntityDescriptorHolder : GenericEntityDescriptorHolder<RoboPassXpGradeUIEntityDescriptor>
    {
    }
}
