/// <summary>
/// One reward of a season pass grade.
/// </summary>
internal sealed class GradeReward
{
}
