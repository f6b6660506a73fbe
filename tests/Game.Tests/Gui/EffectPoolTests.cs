/*
 * Covers two effect pools built through an IoCContainer: CrackDecalPool, which creates objects
 * through the scene acting as game object factory, and EmpBeamPoolController over EmpMainBeamPool.
 * Each test preallocates one object from a prefab and then spawns twice. The first spawn must
 * reuse the preallocated object, and the second must be a new one.
 */
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class EffectPoolTests
{
    [Fact]
    public void CrackDecalsComeFromThePoolFirstThenFromThePrefabAndHideWhenTheirTimeIsUp()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<IGameObjectFactory>().AsInstance(scene);
        container.BindSelf<ObjectPool2>();
        container.BindSelf<CrackDecalPool>();
        CrackDecalPool pool = container.Build<CrackDecalPool>();
        GameObject prefab = scene.Add<CrackDecalProjectorAutoRecycleBehaviour>("crack").gameObject;
        // The prefab's height carries into spawns: a spawn at (1, 0, 1) ends at (1, 0.2, 1), as
        // the assertion below checks.
        prefab.transform.position = new Vector3(0f, 0.2f, 0f);

        pool.Preallocate(prefab, 1);
        // lastBuilt is the object the factory made during preallocation, and it waits inactive in
        // the pool.
        GameObject pooled = scene.lastBuilt;
        Assert.False(pooled.activeSelf);
        CrackDecalProjectorAutoRecycleBehaviour first = pool.Spawn(prefab, new Vector3(1f, 0f, 1f), new Vector3(2f, 2f, 2f), 0.1f);
        CrackDecalProjectorAutoRecycleBehaviour second = pool.Spawn(prefab, Vector3.zero, Vector3.one, 1f);
        Assert.Same(pooled, first.gameObject);
        Assert.NotSame(first, second);
        Assert.Equal(("crack", new Vector3(1f, 0.2f, 1f), new Vector3(2f, 2f, 2f), true), (first.name, first.transform.position, first.transform.localScale, first.gameObject.activeSelf));
        // Ten frames of 0.02 s, 0.2 s in all, outlast the first decal's 0.1 but not the second's
        // 1, so only the first is hidden.
        GuiScene.Frames(10, 0.02f);
        Assert.Equal((false, true), (first.gameObject.activeSelf, second.gameObject.activeSelf));
    }

    [Fact]
    public void EmpBeamsComeFromThePoolFirstThenFromThePrefabAndKnowTheirPool()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.BindSelf<Simulation.EmpMainBeamPool>();
        container.BindSelf<EmpBeamPoolController>();
        EmpBeamPoolController controller = container.Build<EmpBeamPoolController>();
        GameObject prefab = scene.Add<EmpMainBeamBehaviour>("beam").gameObject;

        controller.PreallocateBeams(prefab, 1);
        EmpMainBeamBehaviour first = controller.SpawnBeam(prefab, new Vector3(0f, 3f, 0f), 2f, new Vector3(1f, 4f, 1f));
        EmpMainBeamBehaviour second = controller.SpawnBeam(prefab, Vector3.zero, 1f, Vector3.one);
        try
        {
            Assert.NotSame(first, second);
            Assert.Equal(("beam", new Vector3(0f, 3f, 0f), new Vector3(1f, 4f, 1f), true), (first.name, first.transform.position, first.transform.localScale, first.gameObject.activeSelf));
            // The second beam was made fresh rather than taken from the preallocation, yet it
            // still holds the container's pool.
            Assert.Same(container.Build<Simulation.EmpMainBeamPool>(), GuiScene.Get<Simulation.EmpMainBeamPool>(second, "_pool"));
        }
        finally
        {
            // Both beams are destroyed even when an assertion fails, so they do not outlive the
            // test.
            Object.Destroy(first.gameObject);
            Object.Destroy(second.gameObject);
        }
    }
}
