/*
 * Gives screen mediators a shared base: each of the two public registration entry points passes
 * its callback straight to an abstract hook that a subclass fills in. The injected services and
 * the screen context are there for those hooks and for the tutorial methods.
 */
using System;
using PlayMaker;
using Svelto.Command;
using Svelto.IoC;

namespace Services.Gui
{
	/// <summary>
	/// Base of the mediators between a screen's PlayMaker graphs and the game: registers the
	/// graphs' data requests and node input handlers, and opens, binds and closes the tutorial
	/// screen.
	/// </summary>
	internal abstract class ScreenMediatorBase : IPlayMakerRegistrar, ITypeBinder
	{
		protected readonly ScreenContext screenContext;
		protected readonly DateTime creationTime;

		protected ScreenMediatorBase(ScreenContext screenContext)
		{
			this.screenContext = screenContext;
			// Set once at construction, in UTC; being readonly, it never changes afterwards.
			creationTime = DateTime.UtcNow;
		}

		/// <summary>
		/// These are filled by property injection after construction, so none of them is set while
		/// the constructor runs.
		/// </summary>
		[Inject]
		protected IInputService GuiScreenManager { get; set; }

		[Inject]
		protected ICommandFactory CommandBuilder { get; set; }

		[Inject]
		protected LoadingScreenController LoadingScreenController { get; set; }

		[Inject]
		protected RobotRebuildService RobotRebuildService { get; set; }

		/// <summary>
		/// The register callback is passed on unchanged, so what gets registered is decided wholly
		/// by the subclass.
		/// </summary>
		public void RegisterRequests(Action<Type, Action<IPlayMakerDataRequest>> register)
		{
			RegisterPlayMakerRequests(register);
		}

		public void SetBinder(Action<Action<IInputParameterSource>, Type> binder)
		{
			RegisterNodeInputHandlers(binder);
		}

		protected abstract void RegisterPlayMakerRequests(Action<Type, Action<IPlayMakerDataRequest>> playmakerEventsRegistrator);

		protected abstract void RegisterNodeInputHandlers(Action<Action<IInputParameterSource>, Type> playmakerActionFactory);

		public abstract void BeginTutorialBayLoading();

		public abstract void EndTutorialBayLoading();

		public abstract bool IsBlocked();

		public abstract void OpenTutorialScreen();

		public abstract void BindTutorialScreen(TutorialScreenBase tutorialScreen);

		public abstract void CloseTutorialScreen();
	}
}
