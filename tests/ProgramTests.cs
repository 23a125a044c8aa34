using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// Runs the built program as a user does, with mono in a folder of its own, and drives its window
/// with xdotool. It needs an X display, such as the one xvfb-run gives.
/// </summary>
public sealed class ProgramTests : IDisposable
{
  private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
  private Process program;
  private string window;

  [Fact]
  public void ClicksSegmentsAndFinishWriteTheProjectFileOverTheTemplate()
  {
    Directory.CreateDirectory(this.folder);
    string template = Path.Combine(this.folder, "template.png");
    using (Bitmap image = new Bitmap(36, 18))
    {
      Graphics.FromImage(image).Clear(Color.Red);
      image.Save(template, ImageFormat.Png);
    }
    this.Start("world", template, "true");
    Assert.Equal(Color.Red.ToArgb(), this.Pixel(500, 500).ToArgb());
    // The second click is over the left and top margins, so it is clamped to -180 and 90.
    this.Click(905, 500);
    this.Click(1, 58);
    this.Click(1799, 954);
    this.Click(1595, 20);
    this.Close("Segment Completion");
    this.Click(455, 285);
    this.Click(1355, 735);
    this.Click(1595, 20);
    this.Close("Segment Completion");
    this.Click(1725, 20);
    this.Close("Project Completion");
    Assert.True(this.program.WaitForExit(10000));
    Assert.Equal(new[] { "5 ; total number of vertices", "2 ; total number of segments", "3", "0 2", "-180 90", "178.8 -88.8", "2", "-90 45", "90 -45", " " }, this.Project("world"));
  }

  [Fact]
  public void FinishingAtOnceWritesZeroTotals()
  {
    this.Start("empty", "", "true");
    this.Click(1725, 20);
    this.Close("Project Completion");
    Assert.True(this.program.WaitForExit(10000));
    Assert.Equal(new[] { "0 ; total number of vertices", "0 ; total number of segments", " " }, this.Project("empty"));
  }

  [Fact]
  public void SegmentOfOnePointAndFinishWithAPointOpenAreRefused()
  {
    this.Start("refused", "", "true");
    this.Click(905, 500);
    this.Click(1595, 20);
    this.Close("Error");
    this.Click(1725, 20);
    this.Close("Error");
    Assert.Equal(new[] { " ", " ", " ", "0 2" }, this.Project("refused"));
    Assert.False(this.program.HasExited);
  }

  [Fact]
  public void ShortcutKeysCompleteTheSegmentAndFinish()
  {
    this.Start("keys", "", "true");
    this.Click(905, 500);
    this.Click(1, 58);
    this.Key("F1");
    this.Close("Segment Completion");
    this.Key("F2");
    this.Close("Project Completion");
    Assert.True(this.program.WaitForExit(10000));
    Assert.Equal(new[] { "2 ; total number of vertices", "1 ; total number of segments", "2", "0 2", "-180 90", " " }, this.Project("keys"));
  }

  [Fact]
  public void ShortcutKeysDoNothingWhenTurnedOff()
  {
    this.Start("nokeys", "", "false");
    this.Click(905, 500);
    this.Click(1, 58);
    this.Key("F1");
    this.Key("F2");
    Thread.Sleep(1500);
    Assert.Equal(new[] { " ", " ", " ", "0 2", "-180 90" }, this.Project("nokeys"));
    Assert.False(this.program.HasExited);
  }

  public void Dispose()
  {
    if (!this.program.HasExited)
    {
      this.program.Kill();
    }
    this.program.WaitForExit();
    Directory.Delete(this.folder, true);
  }

  /// <summary>
  /// Starts the program with a copy of config.cfg whose line 19 is keys, answers its two questions
  /// and waits for its map window.
  /// </summary>
  private void Start(string name, string template, string keys)
  {
    Directory.CreateDirectory(Path.Combine(this.folder, "projects"));
    string[] config = File.ReadAllLines("config.cfg");
    config[18] = keys;
    File.WriteAllLines(Path.Combine(this.folder, "config.cfg"), config);
    ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.GetFullPath("Program.exe") + "\"");
    start.WorkingDirectory = this.folder;
    start.UseShellExecute = false;
    start.RedirectStandardInput = true;
    start.RedirectStandardOutput = true;
    this.program = Process.Start(start);
    this.program.StandardInput.Write(name + "\n" + template + "\n");
    this.program.StandardInput.Close();
    this.window = this.Find("VecMapper - Project: " + name);
    // The buttons are added just after the window takes its title.
    Thread.Sleep(1000);
  }

  private void Click(int x, int y)
  {
    ProgramTests.Xdotool("mousemove --window " + this.window + " " + x + " " + y + " click 1");
  }

  private void Key(string key)
  {
    ProgramTests.Xdotool("key --window " + this.window + " " + key);
  }

  /// <summary>
  /// Waits for the message box with this title, presses OK and waits for it to go.
  /// </summary>
  private void Close(string title)
  {
    ProgramTests.Xdotool("key --window " + this.Find(title) + " Return");
    for (int i = 0; i < 50 && ProgramTests.Xdotool("search --name \"^" + title + "$\"") != ""; i++)
    {
      Thread.Sleep(100);
    }
  }

  private string Find(string title)
  {
    string found = ProgramTests.Xdotool("search --sync --name \"^" + title + "$\"");
    Assert.True(found != "", "no window named " + title);
    return found;
  }

  /// <summary>
  /// The colour shown at window pixel (x, y), once the window has painted.
  /// </summary>
  private Color Pixel(int x, int y)
  {
    string[] place = ProgramTests.Xdotool("mousemove --window " + this.window + " " + x + " " + y + " getmouselocation --shell").Split('\n');
    using (Bitmap shot = new Bitmap(1, 1))
    {
      Graphics.FromImage(shot).CopyFromScreen(int.Parse(place[0].Substring(2)), int.Parse(place[1].Substring(2)), 0, 0, new Size(1, 1));
      return shot.GetPixel(0, 0);
    }
  }

  private string[] Project(string name)
  {
    return File.ReadAllLines(Path.Combine(this.folder, "projects", name + ".vec"));
  }

  private static string Xdotool(string arguments)
  {
    ProcessStartInfo start = new ProcessStartInfo("timeout", "20 xdotool " + arguments);
    start.UseShellExecute = false;
    start.RedirectStandardOutput = true;
    start.RedirectStandardError = true;
    using (Process xdotool = Process.Start(start))
    {
      string output = xdotool.StandardOutput.ReadToEnd();
      xdotool.WaitForExit();
      return output.Trim();
    }
  }
}
