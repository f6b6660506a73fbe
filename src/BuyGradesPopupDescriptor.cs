/*
 * Entity descriptor whose only entity view is RoboPassBuyGradesPopupEntityView.
 */
using Game.RoboPass.GUI.EntityViews;
using Svelto.ECS;

internal sealed class BuyGradesPopupDescriptor : GenericEntityDescriptor<RoboPassBuyGradesPopupEntityView>
{
}
