/// <summary>
/// Which of the current match categories an entity shows.
/// </summary>
internal enum CategoryIndex
{
    Primary
}
