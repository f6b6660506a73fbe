/// <summary>
/// Robit upgrade view widgets exposed read-only: a CPU label with old and new slider sprites and
/// left and right handles, a robits label, arrow, accept and cancel buttons, a megabot background
/// and text with regular and megabot colours for each, and a change dispatcher for whether the view
/// is shown.
/// </summary>
internal interface IRobitUpgradeView
{
  UILabel cpuLabel { get; }

  UISprite cpuSliderOld { get; }

  UISprite cpuSliderNew { get; }

  UnityEngine.Transform leftHandle { get; }

  UnityEngine.Transform rightHandle { get; }

  UILabel robitsLabel { get; }

  UIButton leftArrow { get; }

  UIButton rightArrow { get; }

  UIButton accept { get; }

  UIButton cancel { get; }

  UISprite megabotBackground { get; }

  UILabel megabotText { get; }

  UnityEngine.Color regularBackgroundColour { get; }

  UnityEngine.Color regularTextColour { get; }

  UnityEngine.Color megabotBackgroundColour { get; }

  UnityEngine.Color megabotTextColour { get; }

  Svelto.ECS.DispatchOnChange<bool> isShown { get; }
}
