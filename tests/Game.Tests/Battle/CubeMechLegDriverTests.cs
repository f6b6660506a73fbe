/*
 * Drives CubeMechLegDriver directly on a rigidbody that has two legs, each carrying three sphere
 * colliders. The test switches the driver between passive and active modes and advances it by two
 * 0.02 s steps.
 */
using UnityEngine;
using Xunit;

public class CubeMechLegDriverTests
{
    static CubeMechLeg Leg(Rigidbody body, int minRequired)
    {
        CubeMechLeg leg = new GameObject().AddComponent<CubeMechLeg>();
        leg.transform.parent = body.transform;
        // The test treats collider 2 as the one used in passive mode and collider 1 as the one
        // used while airborne.
        for (int i = 0; i < 3; i++) leg.colliders[i] = leg.gameObject.AddComponent<SphereCollider>();
        leg.footIKTransform = leg.transform;
        leg.minRequiredItems = minRequired;
        leg.minItemsModifierVal = 0.5f;
        return leg;
    }

    [Fact]
    public void PassiveLegsSwapToTheirDisabledColliderAndActiveAirborneLegsUseTheirAirColliderAndLegCountModifier()
    {
        Rigidbody body = new GameObject().AddComponent<Rigidbody>();
        // The legs are children of the body, so destroying the body's game object in the finally
        // block removes them too.
        try
        {
            body.centerOfMass = new Vector3(0f, 0.5f, 0f);
            CubeMechLegDriver driver = new CubeMechLegDriver(body, new ConfigData(), new DataDefinition());
            CubeMechLeg needy = Leg(body, 3), plain = Leg(body, 2);
            driver.OnLegAdded(needy);
            driver.OnLegAdded(plain);
            Assert.False(needy.colliders[2].enabled);

            driver.EnterPassiveMode();
            Assert.Equal(new[] { false, false, true }, new[] { needy.colliders[0].enabled, needy.colliders[1].enabled, needy.colliders[2].enabled });
            // Passive mode reports the largest possible height above ground and leaves the body's
            // centre of mass as it was set.
            Assert.Equal(float.MaxValue, needy.legData.heightAboveGround);
            Assert.Equal(new Vector3(0f, 0.5f, 0f), body.centerOfMass);

            driver.EnterActiveMode();
            driver.AdvanceLegs(0.02f);
            driver.AdvanceLegs(0.02f);
            Assert.Equal(new[] { false, true, false }, new[] { plain.colliders[0].enabled, plain.colliders[1].enabled, plain.colliders[2].enabled });
            // With two legs attached, the leg that needs 3 takes its 0.5 modifier, while the leg
            // that needs 2 keeps 1.
            Assert.Equal(0.5f, needy.minItemsModifier);
            Assert.Equal(1f, plain.minItemsModifier);
        }
        finally { Object.Destroy(body.gameObject); }
    }
}
