using UnityEngine;

namespace Taunts
{
    /// <summary>
    /// How a taunt mask is turned on the machine.
    /// </summary>
    internal struct MaskOrientation
    {
        readonly Quaternion _rotation;

        public MaskOrientation(Quaternion rotation)
        {
            _rotation = rotation;
        }

        public Quaternion GetRotation()
        {
            return _rotation;
        }
    }
}
