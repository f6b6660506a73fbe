/// <summary>
/// Single Retarget method that points the implementer at a string target.
/// </summary>
internal interface IStringRetargetable
{
  void Retarget(string target);
}
