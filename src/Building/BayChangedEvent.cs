namespace Building
{
	/// <summary>
	/// The state of the selected garage bay: its robot's id and name, its flags (non-zero when the
	/// robot cannot be uploaded), its CPU and bonus CPU, its robot's category and its grade.
	/// </summary>
	internal struct BayChangedEvent
	{
		public uint tzs;
		public string tzt;
		public uint tzw;
		public uint tzx;
		public uint tzy;
		public uint uaa;
		public int uai;
	}
}
