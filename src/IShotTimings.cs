/*
 * Delay between shots, a group fire period array, and a timings-loaded dispatcher carrying an
 * ItemDescriptor.
 */
using Svelto.ECS.Legacy;

interface IShotTimings
{
    float delayBetweenShots {get;set;}

    float[] groupFirePeriod {get;set;}

    Dispatcher<IShotTimings, ItemDescriptor> timingsLoaded {get;}
}
