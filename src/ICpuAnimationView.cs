/*
 * Read-only Animation, CPU UILabel, animation start and end times, and an AnimationCurve.
 */
using UnityEngine;

interface ICpuAnimationView
{

    Animation anim {get;}

    UILabel cpu {get;}

    float cpuAnimationStartTime {get;}

    float cpuAnimationEndTime {get;}

    AnimationCurve curve {get;}
}
