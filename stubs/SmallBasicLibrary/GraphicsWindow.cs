// Stand-in for the classes GraphicsWindow, Controls and ImageList of Microsoft.SmallBasic.Library,
// which no registry serves: one Windows Forms window whose drawings stay on a bitmap, its buttons
// and the images loaded for it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// A handler of the program's, called when an event of the library's happens.
  /// </summary>
  public delegate void SmallBasicCallback();

  public static class GraphicsWindow
  {
    private static PictureBox surface;
    private static Brush brush = Brushes.Black;
    private static Primitive mouseX;
    private static Primitive mouseY;
    private static Primitive lastKey;

    public static event SmallBasicCallback MouseDown;
    public static event SmallBasicCallback MouseMove;
    public static event SmallBasicCallback KeyDown;

    public static Primitive BrushColor
    {
      set { GraphicsWindow.brush = new SolidBrush(ColorTranslator.FromHtml(value.ToString())); }
    }

    public static Primitive BackgroundColor
    {
      set { GraphicsWindow.Surface.BackColor = ColorTranslator.FromHtml(value.ToString()); }
    }

    /// <summary>
    /// The width of the drawing area.
    /// </summary>
    public static Primitive Width
    {
      set { GraphicsWindow.Window.ClientSize = new Size((int)value.AsNumber(), GraphicsWindow.Surface.Height); }
    }

    /// <summary>
    /// The height of the drawing area.
    /// </summary>
    public static Primitive Height
    {
      set { GraphicsWindow.Window.ClientSize = new Size(GraphicsWindow.Surface.Width, (int)value.AsNumber()); }
    }

    public static Primitive Title
    {
      set { GraphicsWindow.Window.Text = value.ToString(); }
    }

    /// <summary>
    /// "false" fixes the window's size.
    /// </summary>
    public static Primitive CanResize
    {
      set
      {
        GraphicsWindow.Window.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        GraphicsWindow.Window.MaximizeBox = value;
      }
    }

    /// <summary>
    /// Where the last mouse event was, in drawing-area pixels.
    /// </summary>
    public static Primitive MouseX
    {
      get { return GraphicsWindow.mouseX; }
    }

    public static Primitive MouseY
    {
      get { return GraphicsWindow.mouseY; }
    }

    /// <summary>
    /// The name of the last key pressed, such as "F1".
    /// </summary>
    public static Primitive LastKey
    {
      get { return GraphicsWindow.lastKey; }
    }

    private static Form Window
    {
      get { return GraphicsWindow.Surface.FindForm(); }
    }

    /// <summary>
    /// The drawing area, made and shown on first use.
    /// </summary>
    internal static PictureBox Surface
    {
      get
      {
        if (GraphicsWindow.surface == null)
        {
          Size screen = Screen.PrimaryScreen.Bounds.Size;
          GraphicsWindow.surface = new PictureBox { Dock = DockStyle.Fill, Image = new Bitmap(screen.Width, screen.Height) };
          GraphicsWindow.surface.MouseDown += (sender, e) => GraphicsWindow.OnMouse(e, GraphicsWindow.MouseDown);
          GraphicsWindow.surface.MouseMove += (sender, e) => GraphicsWindow.OnMouse(e, GraphicsWindow.MouseMove);
          Form window = new Form { KeyPreview = true };
          window.KeyDown += (sender, e) =>
          {
            GraphicsWindow.lastKey = e.KeyCode.ToString();
            GraphicsWindow.KeyDown?.Invoke();
          };
          window.Controls.Add(GraphicsWindow.surface);
          window.Show();
        }
        return GraphicsWindow.surface;
      }
    }

    public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
    {
      GraphicsWindow.Draw(graphics => graphics.FillRectangle(GraphicsWindow.brush, GraphicsWindow.Area(x, y, width, height)));
    }

    /// <summary>
    /// Draws the outline of a rectangle in black.
    /// </summary>
    public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
    {
      RectangleF area = GraphicsWindow.Area(x, y, width, height);
      GraphicsWindow.Draw(graphics => graphics.DrawRectangle(Pens.Black, area.X, area.Y, area.Width, area.Height));
    }

    public static void FillEllipse(Primitive x, Primitive y, Primitive width, Primitive height)
    {
      GraphicsWindow.Draw(graphics => graphics.FillEllipse(GraphicsWindow.brush, GraphicsWindow.Area(x, y, width, height)));
    }

    public static void DrawText(Primitive x, Primitive y, Primitive text)
    {
      GraphicsWindow.Draw(graphics => graphics.DrawString(text.ToString(), GraphicsWindow.Window.Font, GraphicsWindow.brush, (float)x.AsNumber(), (float)y.AsNumber()));
    }

    /// <summary>
    /// Draws an image of ImageList's stretched over the given rectangle, and nothing for one that
    /// did not load.
    /// </summary>
    public static void DrawResizedImage(Primitive imageName, Primitive x, Primitive y, Primitive width, Primitive height)
    {
      Image image = ImageList.Get(imageName);
      if (image != null)
      {
        GraphicsWindow.Draw(graphics => graphics.DrawImage(image, GraphicsWindow.Area(x, y, width, height)));
      }
    }

    /// <summary>
    /// Shows a message box with the given title, and waits for OK.
    /// </summary>
    public static void ShowMessage(Primitive text, Primitive title)
    {
      MessageBox.Show(text.ToString(), title.ToString());
      // Gives the keyboard back to the window, which with no window manager has lost it to the box.
      GraphicsWindow.Window.Focus();
    }

    /// <summary>
    /// Handles the window's events while it is open.
    /// </summary>
    internal static void Run()
    {
      if (GraphicsWindow.surface != null)
      {
        Application.Run(GraphicsWindow.Window);
      }
    }

    private static void Draw(System.Action<Graphics> draw)
    {
      using (Graphics graphics = Graphics.FromImage(GraphicsWindow.Surface.Image))
      {
        draw(graphics);
      }
      GraphicsWindow.Surface.Invalidate();
    }

    private static RectangleF Area(Primitive x, Primitive y, Primitive width, Primitive height)
    {
      return new RectangleF((float)x.AsNumber(), (float)y.AsNumber(), (float)width.AsNumber(), (float)height.AsNumber());
    }

    private static void OnMouse(MouseEventArgs e, SmallBasicCallback handler)
    {
      GraphicsWindow.mouseX = e.X;
      GraphicsWindow.mouseY = e.Y;
      handler?.Invoke();
    }
  }

  public static class Controls
  {
    private static int buttons;
    private static Primitive lastClickedButton;

    public static event SmallBasicCallback ButtonClicked;

    public static Primitive LastClickedButton
    {
      get { return Controls.lastClickedButton; }
    }

    /// <summary>
    /// Puts a button, sized to its caption, on the graphics window and gives its name.
    /// </summary>
    public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
    {
      Controls.buttons += 1;
      string name = "Button" + Controls.buttons;
      Button button = new Button { Text = caption.ToString(), AutoSize = true, Left = (int)left.AsNumber(), Top = (int)top.AsNumber() };
      button.Click += (sender, e) =>
      {
        Controls.lastClickedButton = name;
        Controls.ButtonClicked?.Invoke();
      };
      GraphicsWindow.Surface.Controls.Add(button);
      return name;
    }
  }

  public static class ImageList
  {
    private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

    /// <summary>
    /// Loads the image file and gives a name for it. An empty or unreadable path gives a name that
    /// draws nothing.
    /// </summary>
    public static Primitive LoadImage(Primitive imagePath)
    {
      string name = "ImageList" + (ImageList.images.Count + 1);
      Image image = null;
      try
      {
        image = Image.FromFile(imagePath.ToString());
      }
      catch (System.Exception)
      {
      }
      ImageList.images[name] = image;
      return name;
    }

    internal static Image Get(Primitive imageName)
    {
      Image image;
      ImageList.images.TryGetValue(imageName.ToString(), out image);
      return image;
    }
  }
}
