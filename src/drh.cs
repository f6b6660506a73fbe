using Mothership;
using Robocraft.GUI;

/// <summary>
/// Builds the option components of the custom game screen: each slider named after a custom game
/// option gets a presenter reading that option from the settings data source.
/// </summary>
internal sealed class drh
{
	internal void akvb(CustomGameScreen screen, gqe settings)
	{
		GenericSliderComponentView[] sliders = screen.GetComponentsInChildren<GenericSliderComponentView>(true);
		for (int i = 0; i < sliders.Length; i++)
		{
			string optionName = sliders[i].name;
			if (!System.Enum.IsDefined(typeof(gqe.OptionEnum), optionName))
			{
				continue;
			}
			SliderComponentPresenter slider = new SliderComponentPresenter();
			IComponentEditor component = slider;
			slider.SetIndex((int)System.Enum.Parse(typeof(gqe.OptionEnum), optionName));
			component.SetCurrentName(optionName);
			component.SetCurrentItem(sliders[i]);
			component.SetHandler(settings);
			screen.AddComponent(component);
		}
	}
}
