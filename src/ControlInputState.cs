/// <summary>
/// Holds eight boolean options, one through eight, each read with an Is method and written with a
/// matching Set method; nothing in the interface ties one option to another.
/// </summary>
internal interface ControlInputState
{
  bool IsOptionOne();

  void SetOptionOne(bool value);

  bool IsOptionTwo();

  void SetOptionTwo(bool value);

  bool IsOptionThree();

  void SetOptionThree(bool value);

  bool IsOptionFour();

  void SetOptionFour(bool value);

  bool IsOptionFive();

  void SetOptionFive(bool value);

  bool IsOptionSix();

  void SetOptionSix(bool value);

  bool IsOptionSeven();

  void SetOptionSeven(bool value);

  bool IsOptionEight();

  void SetOptionEight(bool value);
}
