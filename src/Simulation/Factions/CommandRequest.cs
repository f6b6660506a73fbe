namespace Simulation.Factions
{
    /// <summary>
    /// A request to act on a machine with a value: as damage (a hit) or as a move.
    /// </summary>
    internal sealed class CommandRequest
    {
        readonly bool _takesDamage;
        readonly float _value;

        public CommandRequest(bool takesDamage, float value)
        {
            _takesDamage = takesDamage;
            _value = value;
        }

        public bool TakesDamage()
        {
            return _takesDamage;
        }

        public float GetValue()
        {
            return _value;
        }
    }
}
