/// <summary>
/// Read-write title and description label strings for implementers to hold.
/// </summary>
internal interface ITitleDescription
{
  string TitleLabel { get; set; }

  string DescriptionLabel { get; set; }
}
