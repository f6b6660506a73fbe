/*
 * Drives one map rule icon. The label, description, icon, hover icon, button and texts are
 * assigned in the inspector, and CacheComponents then pulls the AnimatedAlpha, AnimatedColor,
 * label and sprite components from those objects. CacheComponents must run before SetRuleDisabled,
 * SetRuleIconSprite or SetRuleDescriptionText, because they use the cached fields. The icon name
 * and rule text are written to both the normal and hover elements, so the two stay matched.
 */
using System;
using EventSystem.DataStructures;
using UnityEngine;
namespace EventSystem.GUI.DataStructures
{
	[Serializable]
	internal sealed class MapRuleIcon
	{
		[SerializeField] AnimatedColor _colorRuleLabel;
		[SerializeField] GameObject _ruleDescription;
		[SerializeField] GameObject _ruleIcon;
		[SerializeField] GameObject _ruleIconHover;
		[SerializeField] UIButton _ruleButton;
		[SerializeField] UILabel _ruleText;
		[SerializeField] UILabel _ruleTextHover;
		readonly Color _ruleDisabledColor = new Color(0.294f, 0.294f, 0.294f);
		readonly Color _ruleEnabledColor = new Color(1, 1, 1);
		AnimatedAlpha _ruleDescriptionAnimatedAlpha;
		AnimatedColor _ruleIconAnimatedColor;
		UILabel _ruleDescriptionLabel;
		UISprite _ruleIconSprite;
		UISprite _ruleIconHoverSprite;

		internal UIButton GetRuleButton()
		{
			return _ruleButton;
		}

		internal void CacheComponents()
		{
			_ruleDescriptionAnimatedAlpha = _ruleDescription.GetComponent<AnimatedAlpha>();
			_ruleDescriptionLabel = _ruleDescription.GetComponent<UILabel>();
			_ruleIconAnimatedColor = _ruleIcon.GetComponent<AnimatedColor>();
			_ruleIconSprite = _ruleIcon.GetComponent<UISprite>();
			_ruleIconHoverSprite = _ruleIconHover.GetComponent<UISprite>();
		}

		/// <summary>
		/// When disabled, the label, icon colour and sprite turn grey and the description alpha
		/// drops to 0, hiding it. When enabled, they return to white and the alpha returns to 1.
		/// </summary>
		internal void SetRuleDisabled(bool isDisabled)
		{
			if (isDisabled)
			{
				_colorRuleLabel.color = _ruleDisabledColor;
				_ruleIconAnimatedColor.color = _ruleDisabledColor;
				_ruleIconSprite.color = _ruleDisabledColor;
				_ruleDescriptionAnimatedAlpha.alpha = 0;
			}
			else
			{
				_colorRuleLabel.color = _ruleEnabledColor;
				_ruleIconAnimatedColor.color = _ruleEnabledColor;
				_ruleIconSprite.color = _ruleEnabledColor;
				_ruleDescriptionAnimatedAlpha.alpha = 1;
			}
		}

		internal void SetRuleIconSprite(string iconName)
		{
			_ruleIconSprite.spriteName = iconName;
			_ruleIconHoverSprite.spriteName = iconName;
		}

		internal void SetRuleText(string ruleText)
		{
			_ruleText.text = ruleText;
			_ruleTextHover.text = ruleText;
		}

		internal void SetRuleDescriptionText(string descriptionText)
		{
			_ruleDescriptionLabel.text = descriptionText;
		}

		/// <summary>
		/// Calls to this method are removed unless DEBUG is defined, and its body is empty.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		internal void DebugCheck()
		{
		}
	}
}
