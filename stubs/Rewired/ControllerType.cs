// Stand-in for the input library (Rewired): the kinds of controller. Written from the calls in src/.
namespace Rewired
{
    public enum ControllerType
    {
        Keyboard = 0,
        Mouse = 1,
        Joystick = 2,
        Custom = 20,
    }
}
