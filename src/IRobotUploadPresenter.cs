/// <summary>
/// The robot upload presenter, as the garage's upload views see it.
/// </summary>
internal interface IRobotUploadPresenter
{
}
