/*
 * Registers one cube with validity and colour callbacks, fires repeated cube events and refresh
 * calls, and checks the log the controller produces.
 */
using System.Collections.Generic;
using Svelto.DataStructures;
using Svelto.IoC;
using Xunit;

public class CubeColorControllerTests
{
    [Fact]
    public void SlotCubesHearOnlyValidityTransitionsAndColourChangesFromTheCubeEvents()
    {
        IoCContainer container = new IoCContainer();
        container.BindSelf<CubeEventSource>();
        container.BindSelf<BlockGrid>();
        container.BindSelf<CubeSlotRegistry>();
        container.BindSelf<CubeColorController>();
        CubeColorController controller = container.Build<CubeColorController>();
        CubeEventSource events = container.Build<CubeEventSource>();
        BlockData cube = new BlockData();
        List<string> log = new List<string>();
        // The validity callback logs the cube's num as the controller has set it.
        container.Build<CubeSlotRegistry>().Register(cube, c => log.Add("validity " + c.num), c => log.Add("colour"));
        controller.AddUpdateCallback(() => log.Add("refreshed"));
        FasterList<BlockData> cubes = new FasterList<BlockData>();
        cubes.Add(cube);

        events.DispatchInvalidated(cubes);
        events.DispatchInvalidated(cubes);
        events.DispatchValidated(cubes);
        events.DispatchValidated(cubes);
        // Repeats of the same event log nothing new: two invalidations and three validations give
        // one entry each.
        events.DispatchValidated(cubes);
        events.DispatchReset(cubes);
        controller.RefreshCube(cube);
        cube.nup = 1;
        controller.RefreshCube(cube);
        // The three refresh calls end the log with one refreshed and two colour entries; num is 1
        // at the end.
        controller.RefreshCubes(cubes);

        Assert.Equal(new[] { "validity 1", "validity 0", "validity 1", "refreshed", "colour", "colour" }, log);
        Assert.Equal(1, cube.num);
    }
}
