// Stand-in for Microsoft.SmallBasic.Library.File, which no registry serves: text files read and
// written by line, lines counted from 1, paths relative to the current folder.
using System.Collections.Generic;

namespace Microsoft.SmallBasic.Library
{
  public static class File
  {
    /// <summary>
    /// Gives line lineNumber of the file, or empty when the file or the line is missing.
    /// </summary>
    public static Primitive ReadLine(Primitive filePath, Primitive lineNumber)
    {
      List<string> lines = File.Lines(filePath);
      int index = (int)lineNumber.AsNumber() - 1;
      return index >= 0 && index < lines.Count ? lines[index] : "";
    }

    /// <summary>
    /// Makes line lineNumber the given text and keeps the others, extending a shorter or missing
    /// file with empty lines.
    /// </summary>
    public static void WriteLine(Primitive filePath, Primitive lineNumber, Primitive contents)
    {
      List<string> lines = File.Lines(filePath);
      int index = (int)lineNumber.AsNumber() - 1;
      while (lines.Count <= index)
      {
        lines.Add("");
      }
      lines[index] = contents.ToString();
      System.IO.File.WriteAllLines(filePath.ToString(), lines);
    }

    /// <summary>
    /// Makes the file hold just the given text.
    /// </summary>
    public static void WriteContents(Primitive filePath, Primitive contents)
    {
      System.IO.File.WriteAllText(filePath.ToString(), contents.ToString());
    }

    /// <summary>
    /// Adds the given text to the file as a new last line.
    /// </summary>
    public static void AppendContents(Primitive filePath, Primitive contents)
    {
      List<string> lines = File.Lines(filePath);
      lines.Add(contents.ToString());
      System.IO.File.WriteAllLines(filePath.ToString(), lines);
    }

    private static List<string> Lines(Primitive filePath)
    {
      string path = filePath.ToString();
      return new List<string>(System.IO.File.Exists(path) ? System.IO.File.ReadAllLines(path) : new string[0]);
    }
  }
}
