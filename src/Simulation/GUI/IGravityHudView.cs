/*
 * A HUD whose gravity label text can only be written, never read back.
 */
namespace Simulation.GUI
{
	internal interface IGravityHudView
	{
		string gravityValueLabelText { set; }
	}
}
