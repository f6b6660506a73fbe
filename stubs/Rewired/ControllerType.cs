// Stand-in for the input library (Rewired): the kinds of controller. src/ names the type only, none of its values.
namespace Rewired
{
    public enum ControllerType
    {
    }
}
