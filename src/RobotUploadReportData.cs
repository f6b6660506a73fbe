using Svelto.DataStructures;

/// <summary>
/// The report of a robot upload: the upload's number, the robot's CPU and category, and the item
/// categories the robot uses.
/// </summary>
internal sealed class RobotUploadReportData
{
	public readonly uint uploadNumber;
	public readonly uint cpu;
	public readonly uint category;
	public readonly FasterList<ItemCategory> itemCategories;

	public RobotUploadReportData(uint uploadNumber, uint cpu, uint category, FasterList<ItemCategory> itemCategories)
	{
		this.uploadNumber = uploadNumber;
		this.cpu = cpu;
		this.category = category;
		this.itemCategories = itemCategories;
	}
}
