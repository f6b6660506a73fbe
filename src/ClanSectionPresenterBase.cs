using Robocraft.GUI;

/// <summary>
/// The presenter of one clan screen section. The section's view carries its messages: social
/// messages up to the screen, component messages down to the section's components.
/// </summary>
internal abstract class ClanSectionPresenterBase
{
	protected ClanSectionViewBase eventProxy { get; private set; }

	protected ClanSectionViewBase socialEventProxy
	{
		get { return eventProxy; }
	}

	public abstract ClanSectionType GetSectionType();

	public abstract void OnEnter();

	public abstract void OnExit();

	public abstract void HandleSocialMessage(SocialMessage socialMessage);

	public abstract void HandleGenericMessage(GenericComponentMessage genericMessage);

	public abstract void SetupSubscriptions();

	public abstract void SetView(ClanSectionViewBase sectionView);

	/// <summary>
	/// Gives the section its view; the view then carries the section's messages.
	/// </summary>
	public void BindView(ClanSectionViewBase sectionView)
	{
		eventProxy = sectionView;
		SetView(sectionView);
	}

	protected void DispatchGenericMessage(GenericComponentMessage message)
	{
		eventProxy.DispatchGenericMessage(message);
	}
}
