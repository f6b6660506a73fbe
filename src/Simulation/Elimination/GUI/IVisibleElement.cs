/*
 * A UI element whose shown flag can be both read and written.
 */
namespace Simulation.Elimination.GUI
{
	internal interface IVisibleElement
	{
		bool shown { get; set; }
	}
}
