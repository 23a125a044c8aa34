// Stand-in for the classes Program, Text and Internal.SmallBasicApplication of
// Microsoft.SmallBasic.Library, which no registry serves.
namespace Microsoft.SmallBasic.Library
{
  public static class Program
  {
    public static void End()
    {
      System.Environment.Exit(0);
    }
  }

  public static class Text
  {
    /// <summary>
    /// Joins the two as text, numbers too.
    /// </summary>
    public static Primitive Append(Primitive text1, Primitive text2)
    {
      return text1.ToString() + text2.ToString();
    }
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    /// <summary>
    /// Called first. The window is made when the program first uses it, so nothing is left to do.
    /// </summary>
    public static void BeginProgram()
    {
    }

    /// <summary>
    /// Handles the graphics window's events while it is open, and returns when it closes.
    /// </summary>
    public static void EndProgram()
    {
      GraphicsWindow.Run();
    }
  }
}
