/// <summary>
/// This starts the program, since C# starts only a method named Main.
/// </summary>
internal static class Start
{
  [System.STAThread]
  private static void Main()
  {
    _SmallBasicProgram._Main();
  }
}
