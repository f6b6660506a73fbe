/// <summary>
/// Which of the two current match categories an entity shows.
/// </summary>
internal enum CategoryIndex
{
    Primary,
    Secondary
}
