using Robocraft.GUI;
using Svelto.IoC;

/// <summary>
/// Builds the presenters of a clan section's components: each image component shows the clan
/// headers, each slider the invites; every presenter is injected from the given container and
/// registered with the section view.
/// </summary>
internal sealed class ViewInjector
{
	public void RegisterComponents_ViewBuilder(ClanSectionViewBase view, DataSourceBase invites, DataSourceBase headers, IContainer container)
	{
		GenericImageComponentView[] images = view.GetComponentsInChildren<GenericImageComponentView>(true);
		for (int i = 0; i < images.Length; i++)
		{
			Register(view, container.Inject(new ImageComponentPresenter()), images[i], headers);
		}
		GenericSliderComponentView[] sliders = view.GetComponentsInChildren<GenericSliderComponentView>(true);
		for (int i = 0; i < sliders.Length; i++)
		{
			Register(view, container.Inject(new SliderComponentPresenter()), sliders[i], invites);
		}
	}

	static void Register(ClanSectionViewBase view, IComponentEditor presenter, ComponentView componentView, DataSourceBase source)
	{
		presenter.SetCurrentName(componentView.name);
		presenter.SetCurrentItem(componentView);
		presenter.SetHandler(source);
		view.AddComponent(presenter);
	}
}
