// Stand-in for Microsoft.SmallBasic.Library.TextWindow, which no registry serves: the text window is
// the console the program runs in.
namespace Microsoft.SmallBasic.Library
{
  public static class TextWindow
  {
    private static bool hidden;

    public static Primitive Title
    {
      set { System.Console.Title = value.ToString(); }
    }

    public static void Write(Primitive data)
    {
      System.Console.Write(data.ToString());
    }

    public static void WriteLine(Primitive data)
    {
      System.Console.WriteLine(data.ToString());
    }

    /// <summary>
    /// Gives the line typed, or empty at the end of input.
    /// </summary>
    public static Primitive Read()
    {
      return System.Console.ReadLine() ?? "";
    }

    /// <summary>
    /// A console can't be hidden: this only marks the text window as no longer shown.
    /// </summary>
    public static void Hide()
    {
      TextWindow.hidden = true;
    }

    /// <summary>
    /// Waits for a key while the text window shows.
    /// </summary>
    public static void PauseIfVisible()
    {
      if (!TextWindow.hidden)
      {
        System.Console.Read();
      }
    }
  }
}
