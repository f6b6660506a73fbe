/// <summary>
/// Exposes a read-only CategoryIndex named matchCategoryIndex for callers to read.
/// </summary>
internal interface PhysicsData
{
  CategoryIndex matchCategoryIndex { get; }
}
