using Mothership;
using Robocraft.GUI;

/// <summary>
/// Builds the option components of the custom game screen: each slider named after a custom game
/// option gets a presenter reading that option from the settings data source.
/// </summary>
internal sealed class CustomGameOptionComponentsBuilder
{
	internal void BuildOptionComponents(CustomGameScreen screen, CustomGameSettingsDataSource settings)
	{
		GenericSliderComponentView[] sliders = screen.GetComponentsInChildren<GenericSliderComponentView>(true);
		for (int i = 0; i < sliders.Length; i++)
		{
			string optionName = sliders[i].name;
			if (!System.Enum.IsDefined(typeof(CustomGameSettingsDataSource.OptionEnum), optionName))
			{
				continue;
			}
			SliderComponentPresenter slider = new SliderComponentPresenter();
			IComponentEditor component = slider;
			slider.SetIndex((int)System.Enum.Parse(typeof(CustomGameSettingsDataSource.OptionEnum), optionName));
			component.SetCurrentName(optionName);
			component.SetCurrentItem(sliders[i]);
			component.SetHandler(settings);
			screen.AddComponent(component);
		}
	}
}
