/*
 * Drives a CubeLegSoundPlayer through a fixed sequence of leg states in a GuiScene and checks the
 * exact ordered play and stop events it posts. Two moving legs of tiers 8 and 9 are updated
 * repeatedly. One leg raises and then clears its alternate-state flag, both legs land, and then
 * one leg is selected. Only events posted after the player is built are compared, using the count
 * taken just before the first update.
 */
using System.Collections.Generic;
using System.Linq;
using Fabric;
using UnityEngine;
using Xunit;

public class CubeLegSoundPlayerTests
{
    [Fact]
    public void LegSoundsLoopForTheAverageTierWhileMovingAndSwitchToTheAlternateStateAndBack()
    {
        using GuiScene scene = new GuiScene();
        GameObject machine = scene.Make("machine");
        GameObject center = scene.Add<MachineCenter>("center", machine).gameObject;
        List<CubeLeg> legs = new List<CubeLeg> { scene.Add<CubeLeg>("leg", machine), scene.Add<CubeLeg>("leg", machine) };
        legs[0].tier = 8;
        legs[1].tier = 9;
        foreach (CubeLeg leg in legs)
        {
            leg.T = leg.transform;
            leg.legData.isMoving = true;
        }
        CubeLegSoundPlayer player = new CubeLegSoundPlayer(machine);
        // The event manager is shared by the whole scene, so this count marks where this test's
        // events begin; both assertions look only at events after it.
        int before = EventManager.Instance.PostedCount;

        player.UpdateLegs(legs);
        player.UpdateLegs(legs);
        legs[1].legData.wantsAltState = true;
        player.UpdateLegs(legs);
        legs[1].legData.wantsAltState = false;
        player.UpdateLegs(legs);
        player.UpdateLegs(legs);
        legs[0].legData.isGrounded = legs[1].legData.isGrounded = true;
        player.UpdateLegs(legs);
        player.PlayLegSelected(legs[1]);

        // Play and Stop build each expected string the same way the assertion formats a posted
        // event, name then action, so the comparison is like for like.
        string Play(int key) { return StringLookup.iiz(key) + " PlaySound"; }
        string Stop(int key) { return StringLookup.iiz(key) + " StopSound"; }
        // Seven calls must yield exactly these nine events in this order. The 115409970 play is
        // followed by its stop twice, and the 115410265 play appears twice.
        Assert.Equal(new[] { Play(115410265), Play(115409970), Stop(115409970), Play(115409826), Play(115409667), Play(115410265), Play(115409970), Stop(115409970), Play(115410148) },
            EventManager.Instance.PostedEvents.TakeLast(EventManager.Instance.PostedCount - before).Select(e => e.EventName + " " + e.Action));
        // Every event except the final one must be parented to the machine's centre object; the
        // final event is exempt from this check.
        Assert.All(EventManager.Instance.PostedEvents.TakeLast(EventManager.Instance.PostedCount - before).SkipLast(1), e => Assert.Same(center, e.ParentGameObject));
    }
}
