namespace PlayMaker.Tutorial
{
	/// <summary>
	/// The inputs of a tutorial graph node, in the node's order: each read without an index takes
	/// the next input, a read with an index takes that input.
	/// </summary>
	internal abstract class NodeInputParameters : IInputParameterSource
	{
		readonly object[] _values;
		int _next;

		protected NodeInputParameters(params object[] values)
		{
			_values = values;
		}

		public T GetInputParameters<T>()
		{
			return (T)_values[_next++];
		}

		public T GetInputParameters<T>(int index)
		{
			return (T)_values[index];
		}
	}
}
