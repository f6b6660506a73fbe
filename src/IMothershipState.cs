/// <summary>
/// Mothership state: a Svelto task routine for an animation with playing and should-play flags, a
/// readiness flag, and previous and current weapon upgrade data dictionaries keyed by int.
/// </summary>
internal interface IMothershipState
{
  Svelto.Tasks.ITaskRoutine AnimationTask { get; set; }

  bool AnimationIsPlaying { get; set; }

  bool AnimationShouldPlay { get; set; }

  bool MothershipReady { get; set; }

  System.Collections.Generic.Dictionary<int, Services.Web.Photon.WeaponUpgradeData> PreviousWeaponUpgradeData { get; set; }

  System.Collections.Generic.Dictionary<int, Services.Web.Photon.WeaponUpgradeData> CurrentWeaponUpgradeData { get; set; }
}
