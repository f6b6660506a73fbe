/// <summary>
/// An answer handed to an answer handler.
/// </summary>
internal class AnswerData
{
}
