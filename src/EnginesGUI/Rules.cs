/*
 * Screen layout rules: a comparison kind, the screen measure it tests, and a named set that pairs
 * two RuleInformation values.
 */
using System;

using UnityEngine;

namespace EnginesGUI
{
	public enum RuleCondition
	{
		LessThan,
		LessThanOrEqual,
		ExactlyEqualTo,
		GreaterThanOrEqual,
		GreaterThan,
		Any
	}

	public enum RuleTarget
	{
		NoCondition,
		ScreenWidth,
		ScreenHeight,
		AspectRatio
	}

	[Serializable]
	public struct RuleSet
	{
		public string RuleSetName;
		public RuleInformation Rule1;
		public RuleInformation Rule2;
	}

}
