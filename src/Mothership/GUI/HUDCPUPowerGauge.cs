/*
 * Exposes the gauge's widgets to the injected CpuGaugePresenter, which drives them.
 * OnDependenciesInjected hands this gauge over through SetGauge, so presenter must already be
 * injected when it runs. Three progress bars are read and written through properties, and style
 * objects are shown or hidden by their active flags; the label text and invalid style are set
 * through methods.
 */
using Svelto.IoC;
using UnityEngine;

namespace Mothership.GUI
{
	/// <summary>
	/// The HUD's CPU gauge: the current CPU, the bay's CPU and the megabot part, as sliders and a
	/// label.
	/// </summary>
	internal sealed class HUDCPUPowerGauge : MonoBehaviour, IInitialize
	{
		[SerializeField] UIProgressBar currentCpuSlider;
		[SerializeField] UIProgressBar bayCpuSlider;
		[SerializeField] UIProgressBar megabotCurrentCpuSlider;
		[SerializeField] UILabel currentCpuLabel;
		[SerializeField] GameObject megabotStyle;
		[SerializeField] GameObject invalidStateStyle;
		[SerializeField] GameObject megaBayStyle;

		public float tweenDuration = 0.5f;

		[Inject]
		internal CpuGaugePresenter presenter { private get; set; }

		public void OnDependenciesInjected()
		{
			presenter.SetGauge(this);
		}

		internal float CurrentCpuSliderValue
		{
			get { return currentCpuSlider.value; }
			set { currentCpuSlider.value = value; }
		}

		internal float BayCpuSliderValue
		{
			get { return bayCpuSlider.value; }
			set { bayCpuSlider.value = value; }
		}

		internal float MegabotCurrentCpuSliderValue
		{
			get { return megabotCurrentCpuSlider.value; }
			set { megabotCurrentCpuSlider.value = value; }
		}

		/// <summary>
		/// Read back from the mega bay style object's own active flag, so no separate field can
		/// disagree with it.
		/// </summary>
		internal bool IsMegaBay
		{
			get { return megaBayStyle.activeSelf; }
			set { megaBayStyle.SetActive(value); }
		}

		internal void SetMegabotStyle(bool isMegabot)
		{
			megabotStyle.SetActive(isMegabot);
		}

		internal void SetCurrentCpuLabel(string text)
		{
			currentCpuLabel.text = text;
		}

		internal void SetCurrentCpuSliderInvalidState(bool isInvalid)
		{
			invalidStateStyle.SetActive(isInvalid);
		}
	}
}
