/// <summary>
/// How a part moves over its motion.
/// </summary>
internal class TranslationCurve
{
}
