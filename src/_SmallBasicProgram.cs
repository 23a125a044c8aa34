using System;
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// Map area width in pixels: 360 degrees of longitude at 5 pixels each, so 1800.
  /// </summary>
  private static Primitive platform_width;
  /// <summary>
  /// Window height: 180 degrees at 5 pixels (900) plus the 55-pixel strip above the map that holds
  /// the status text and buttons. The map itself is drawn from y 60 with height platform_height -
  /// 55.
  /// </summary>
  private static Primitive platform_height;
  private static Primitive total_click_count;
  /// <summary>
  /// Vertices in the segment being drawn. It is reset to 0 when the segment is completed and must
  /// be 0 before the project can be finished.
  /// </summary>
  private static Primitive click_count;
  /// <summary>
  /// Completed segments. Each one added an extra header line to the file, so this count is part of
  /// the header line offset.
  /// </summary>
  private static Primitive segment_count;
  /// <summary>
  /// Set on each mouse press to 3 plus the vertices of all earlier segments; adding segment_count
  /// gives the file line reserved for the current segment's vertex count.
  /// </summary>
  private static Primitive line_nmbr;
  private static Primitive dot_size;
  private static Primitive project_file_name;
  private static Primitive project_file;
  private static Primitive bg_image;
  private static Primitive background;
  private static Primitive x;
  private static Primitive lastbutton;
  private static Primitive segmentbutton;
  private static Primitive finishbutton;
  /// <summary>
  /// Key names compared against GraphicsWindow.LastKey in onkeydown and shown in the shortcut
  /// legend.
  /// </summary>
  private static Primitive segmentkey;
  private static Primitive finishkey;
  private static Primitive lastkey;
  private static Primitive y;
  /// <summary>
  /// Vertex position in degrees, clamped to -180..180 longitude and -90..90 latitude before it is
  /// written.
  /// </summary>
  private static Primitive absolute_x;
  private static Primitive absolute_y;
  private static Primitive proceed;

  /// <summary>
  /// <para>
  /// This is the entry point of the program.
  /// </para>
  /// <para>
  /// This subroutine has been automatically generated from the user code, and marked with the
  /// STAThread attribute, in case any of the libraries require it.</para>
  /// </summary>
  [STAThread]
  internal static void Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    _SmallBasicProgram.platform_width = 360m * 5m;
    _SmallBasicProgram.platform_height = 180m * 5m + 55m;
    _SmallBasicProgram.total_click_count = 0m;
    _SmallBasicProgram.click_count = 0m;
    _SmallBasicProgram.segment_count = 0m;
    _SmallBasicProgram.line_nmbr = 0m;
    _SmallBasicProgram.dot_size = Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 13m);
    Microsoft.SmallBasic.Library.TextWindow.Title = "VecMapper - Project Setup";
    Microsoft.SmallBasic.Library.TextWindow.Write("+------------------------------------------------------------------------------+");
    Microsoft.SmallBasic.Library.TextWindow.Write("|                 VecMapper: vector mapper for Orbiter Map MFD                 |");
    Microsoft.SmallBasic.Library.TextWindow.Write("|                     Build: Jan 2015    Jordan Q. Example                     |");
    Microsoft.SmallBasic.Library.TextWindow.Write("+------------------------------------------------------------------------------+");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Select a project name.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("You should name your project uniquely, however, when you go to put your");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("project in the 'Data' folder, you will need to rename it to either");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("'contour.vec' or 'coast.vec' depending on its purpose.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Remember:");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("contours show elevation. Line color will be orange.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("coasts show oceanic coastlines. Line color will be blue.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Note: any files of the same name will be overwritten.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Your project name:");
    _SmallBasicProgram.project_file_name = Microsoft.SmallBasic.Library.TextWindow.Read();
    // WriteContents below replaces any existing file of this name.
    _SmallBasicProgram.project_file = "projects/" + _SmallBasicProgram.project_file_name + ".vec";
    Microsoft.SmallBasic.Library.File.WriteContents(_SmallBasicProgram.project_file, " ");
    Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 2m, " ");
    Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 3m, " ");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Choose image to be used as planet template.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Click and drag the surface map (or other image) of the planet you would");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("like to map into this window. this image will be used as a template for");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("you to draw over. If you want to work on a blank background, simply press");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("return.");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("");
    Microsoft.SmallBasic.Library.TextWindow.WriteLine("Template image:");
    Microsoft.SmallBasic.Library.File.WriteLine("config.cfg", 4m, Microsoft.SmallBasic.Library.TextWindow.Read());
    Microsoft.SmallBasic.Library.TextWindow.Hide();
    _SmallBasicProgram.bg_image = Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 4m);
    _SmallBasicProgram.background = Microsoft.SmallBasic.Library.ImageList.LoadImage(_SmallBasicProgram.bg_image);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "#333333";
    // The map area spans x 5..1805 and y 60..960, the same offsets that the pixel-to-degree
    // formulas in onmousedown and printotherinfo undo.
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5m, 60m, _SmallBasicProgram.platform_width, _SmallBasicProgram.platform_height - 55m);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "#000000";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width, _SmallBasicProgram.platform_height - 55m);
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawResizedImage(_SmallBasicProgram.background, 5m, 60m, _SmallBasicProgram.platform_width, _SmallBasicProgram.platform_height - 55m);
    // Optional graticule: the rectangle outlines overlap so that their edges fall every 150
    // pixels, which is every 30 degrees. For example, the height/2 rectangle ends at y 510, the
    // equator, and the width/2 one ends at x 905, longitude 0.
    if (Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 16m) == "true")
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "#000000";
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width, (_SmallBasicProgram.platform_height - 55m) / 2m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width, (_SmallBasicProgram.platform_height - 55m) / 3m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width, (_SmallBasicProgram.platform_height - 55m) / 6m);
      // Adds edges at y 360 and 660; with the rectangles above, this gives horizontal lines at
      // 210, 360, 510, 660 and 810.
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m + (_SmallBasicProgram.platform_height - 55m) / 3m, _SmallBasicProgram.platform_width, (_SmallBasicProgram.platform_height - 55m) / 3m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m + (_SmallBasicProgram.platform_height - 55m) / 6m * 5m, _SmallBasicProgram.platform_width, (_SmallBasicProgram.platform_height - 55m) / 6m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width / 2m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width / 4m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width / 6m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 60m, _SmallBasicProgram.platform_width / 12m, _SmallBasicProgram.platform_height - 55m);
      // From here down the vertical edges add x 1355, 1205, 305, 455, 1655, 1505, 605, 755 and
      // 1055, filling in the 150-pixel spacing across the map.
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + _SmallBasicProgram.platform_width / 2m, 60m, _SmallBasicProgram.platform_width / 4m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + _SmallBasicProgram.platform_width / 2m, 60m, _SmallBasicProgram.platform_width / 6m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + (_SmallBasicProgram.platform_width / 12m) * 2m, 60m, _SmallBasicProgram.platform_width / 12m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + (_SmallBasicProgram.platform_width / 12m) * 11m, 60m, _SmallBasicProgram.platform_width / 12m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + (_SmallBasicProgram.platform_width / 12m) * 10m, 60m, _SmallBasicProgram.platform_width / 6m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + (_SmallBasicProgram.platform_width / 12m) * 3m, 60m, _SmallBasicProgram.platform_width / 12m, _SmallBasicProgram.platform_height - 55m);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m + (_SmallBasicProgram.platform_width / 12m) * 5m, 60m, _SmallBasicProgram.platform_width / 6m, _SmallBasicProgram.platform_height - 55m);
    }
    Microsoft.SmallBasic.Library.GraphicsWindow.Width = _SmallBasicProgram.platform_width;
    Microsoft.SmallBasic.Library.GraphicsWindow.Height = _SmallBasicProgram.platform_height;
    Microsoft.SmallBasic.Library.GraphicsWindow.Title = "VecMapper - Project: " + _SmallBasicProgram.project_file_name;
    Microsoft.SmallBasic.Library.GraphicsWindow.CanResize = "false";
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Black";
    Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 7m);
    Microsoft.SmallBasic.Library.GraphicsWindow.MouseMove += _SmallBasicProgram.onmousemove;
    Microsoft.SmallBasic.Library.GraphicsWindow.MouseDown += _SmallBasicProgram.onmousedown;
    // Both buttons report through this one handler, which tells them apart by comparing
    // Controls.LastClickedButton with the names saved below.
    Microsoft.SmallBasic.Library.Controls.ButtonClicked += _SmallBasicProgram.onbuttonclick;
    _SmallBasicProgram.segmentbutton = Microsoft.SmallBasic.Library.Controls.AddButton("complete segment", _SmallBasicProgram.platform_width - 225m, 10m);
    _SmallBasicProgram.finishbutton = Microsoft.SmallBasic.Library.Controls.AddButton("finish project", _SmallBasicProgram.platform_width - 95m, 10m);
    _SmallBasicProgram.segmentkey = "F1";
    _SmallBasicProgram.finishkey = "F2";
    if (Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 19m) == "true")
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.KeyDown += _SmallBasicProgram.onkeydown;
    }
    // Draws the status strip once before any mouse event arrives.
    _SmallBasicProgram.printotherinfo();
    Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
  
  /// <summary>
  /// Handles the two buttons. onkeydown repeats the same logic for F1 and F2, so a change to one
  /// must be made to both.
  /// </summary>
  internal static void onbuttonclick()
  {
    _SmallBasicProgram.lastbutton = Microsoft.SmallBasic.Library.Controls.LastClickedButton;
    if (_SmallBasicProgram.lastbutton == _SmallBasicProgram.segmentbutton)
    {
      // A segment needs at least two vertices; with 0 or 1 the segment stays open and nothing is
      // written.
      if (_SmallBasicProgram.click_count >= 2m)
      {
        // Appends the placeholder line that the next segment's vertex count will overwrite.
        Microsoft.SmallBasic.Library.File.AppendContents(_SmallBasicProgram.project_file, " ");
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, _SmallBasicProgram.line_nmbr + _SmallBasicProgram.segment_count, _SmallBasicProgram.click_count);
        _SmallBasicProgram.click_count = 0m;
        _SmallBasicProgram.segment_count += 1m;
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You have just completed drawing a segment", "Segment Completion");
        _SmallBasicProgram.printotherinfo();
      }
      else
      {
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("more than one point must be drawn in a segment", "Error");
        _SmallBasicProgram.printotherinfo();
      }
    }
    if (_SmallBasicProgram.lastbutton == _SmallBasicProgram.finishbutton)
    {
      // Finishing is refused while a segment is open. click_count is 0 only before the first
      // vertex or right after a completion, so the header totals match the segments written.
      if (_SmallBasicProgram.click_count <= 0m)
      {
        // finish
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 1m, _SmallBasicProgram.total_click_count + " ; total number of vertices");
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 2m, _SmallBasicProgram.segment_count + " ; total number of segments");
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You have just finalized the project. the file is located in the 'projects' folder", "Project Completion");
        _SmallBasicProgram.printotherinfo();
        // Program.End closes the program, so no further events are handled after the totals are
        // written.
        Microsoft.SmallBasic.Library.Program.End();
      }
      else
      {
        // no finish
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("the segment must be completed before the project can be finalized", "Error");
        _SmallBasicProgram.printotherinfo();
      }
    }
  }

  internal static void onkeydown()
  {
    // LastKey gives the key name as text, which is compared with segmentkey and finishkey.
    _SmallBasicProgram.lastkey = Microsoft.SmallBasic.Library.GraphicsWindow.LastKey;
    if (_SmallBasicProgram.lastkey == _SmallBasicProgram.segmentkey)
    {
      if (_SmallBasicProgram.click_count >= 2m)
      {
        Microsoft.SmallBasic.Library.File.AppendContents(_SmallBasicProgram.project_file, " ");
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, _SmallBasicProgram.line_nmbr + _SmallBasicProgram.segment_count, _SmallBasicProgram.click_count);
        _SmallBasicProgram.click_count = 0m;
        _SmallBasicProgram.segment_count += 1m;
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You have just completed drawing a segment", "Segment Completion");
        _SmallBasicProgram.printotherinfo();
      }
      else
      {
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("more than one point must be drawn in a segment", "Error");
        _SmallBasicProgram.printotherinfo();
      }
    }
    if (_SmallBasicProgram.lastkey == _SmallBasicProgram.finishkey)
    {
      if (_SmallBasicProgram.click_count <= 0m)
      {
        // finish
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 1m, _SmallBasicProgram.total_click_count + " ; total number of vertices");
        Microsoft.SmallBasic.Library.File.WriteLine(_SmallBasicProgram.project_file, 2m, _SmallBasicProgram.segment_count + " ; total number of segments");
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("You have just finalized the project. the file is located in the 'projects' folder", "Project Completion");
        _SmallBasicProgram.printotherinfo();
        Microsoft.SmallBasic.Library.Program.End();
      }
      else
      {
        // no finish
        Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("the segment must be completed before the project can be finalized", "Error");
        _SmallBasicProgram.printotherinfo();
      }
    }
  }

  /// <summary>
  /// Each press in the graphics window adds one vertex to the current segment, writes it to the
  /// file and marks it on screen.
  /// </summary>
  internal static void onmousedown()
  {
    _SmallBasicProgram.total_click_count += 1m;
    _SmallBasicProgram.click_count += 1m;
    _SmallBasicProgram.printotherinfo();
    // Computed after the increments, so it equals 3 plus the vertices of all earlier segments and
    // stays the same for every press in this segment; onbuttonclick and onkeydown add
    // segment_count to it.
    _SmallBasicProgram.line_nmbr = _SmallBasicProgram.total_click_count - _SmallBasicProgram.click_count + 3m;
    _SmallBasicProgram.x = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
    _SmallBasicProgram.y = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
    // Converts pixels to degrees: x/5 - 181 undoes both the 5-pixel map offset and the 5 pixels
    // per degree, so x 5 gives -180 and x 905 gives 0.
    _SmallBasicProgram.absolute_x = _SmallBasicProgram.x / 5m - 180m - 5m + 4m;
    // Latitude grows upward as 91 - (y - 55)/5, so y 60 gives 90 and y 510 gives 0.
    _SmallBasicProgram.absolute_y = (_SmallBasicProgram.y - 55m) / 5m * -1m + 90m + 5m - 4m;
    // bounds
    if (_SmallBasicProgram.absolute_x >= 180m)
    {
      _SmallBasicProgram.absolute_x = 180m;
    }
    else if (_SmallBasicProgram.absolute_x <= -180m)
    {
      _SmallBasicProgram.absolute_x = -180m;
    }
    if (_SmallBasicProgram.absolute_y >= 90m)
    {
      _SmallBasicProgram.absolute_y = 90m;
    }
    else if (_SmallBasicProgram.absolute_y <= -90m)
    {
      _SmallBasicProgram.absolute_y = -90m;
    }
    _SmallBasicProgram.proceed = 1m;
    if (_SmallBasicProgram.proceed == 1m)
    {
      // Appends one "longitude latitude" entry after the last vertex or placeholder; the
      // header-line arithmetic counts each such append as one line of the file.
      Microsoft.SmallBasic.Library.File.AppendContents(_SmallBasicProgram.project_file, Microsoft.SmallBasic.Library.Text.Append(_SmallBasicProgram.absolute_x + " ", _SmallBasicProgram.absolute_y));
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 10m);
      Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(_SmallBasicProgram.x - _SmallBasicProgram.dot_size / 2m, _SmallBasicProgram.y - _SmallBasicProgram.dot_size / 2m, _SmallBasicProgram.dot_size, _SmallBasicProgram.dot_size);
    }
  }

  /// <summary>
  /// Refreshes the status strip so the coordinate readout follows the pointer.
  /// </summary>
  internal static void onmousemove()
  {
    _SmallBasicProgram.printotherinfo();
  }

  internal static void printotherinfo()
  {
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "#000000";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(5m, 5m, _SmallBasicProgram.platform_width, 50m);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "White";
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5m, 5m, _SmallBasicProgram.platform_width, 50m);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Red";
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10m, 23m, "Intervals in segment- " + _SmallBasicProgram.click_count);
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10m, 37m, "Total segments - " + _SmallBasicProgram.segment_count);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "white";
    // Blanks the top text row again before drawing the pointer readout on it.
    Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(5m, 5m, 474m, 10m);
    Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Red";
    // Uses the same pixel-to-degree formula as onmousedown but without clamping, so over the
    // status strip the readout can show latitudes above 90.
    Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10m, 7m, "Click to add interval at point. Mouse is at " + (Microsoft.SmallBasic.Library.GraphicsWindow.MouseX / 5m - 180m - 5m + 4m + " Longitude, " + ((Microsoft.SmallBasic.Library.GraphicsWindow.MouseY - 55m) / 5m * -1m + 90m + 5m - 4m) + " Latitude"));
    // config.cfg is read here on every call, which includes every mouse move.
    if (Microsoft.SmallBasic.Library.File.ReadLine("config.cfg", 19m) == "true")
    {
      Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Red";
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(_SmallBasicProgram.platform_width - 331m, 7m, "Shortcut Keys:");
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(_SmallBasicProgram.platform_width - 360m, 23m, "Finish segment - " + _SmallBasicProgram.segmentkey);
      Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(_SmallBasicProgram.platform_width - 350m, 37m, "Finish project - " + _SmallBasicProgram.finishkey);
    }
  }
}
