namespace Building
{
	/// <summary>
	/// The state of the selected garage bay: its robot's id and name, its flags (non-zero when the
	/// robot cannot be uploaded), its CPU and bonus CPU, its robot's category and its grade.
	/// </summary>
	internal struct BayChangedEvent
	{
		public uint robotId;
		public string robotName;
		public uint flags;
		public uint category;
		public uint cpu;
		public uint grade;
		public int bonusCpu;
	}
}
