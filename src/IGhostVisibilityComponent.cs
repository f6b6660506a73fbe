/// <summary>
/// How long a ghost module takes to turn invisible and to turn visible again.
/// </summary>
internal interface IGhostVisibilityComponent
{
	float toInvisibleDuration { get; set; }
	float toVisibleDuration { get; set; }
}
