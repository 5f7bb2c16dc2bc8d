// Stand-in for the Microsoft.SmallBasic.Library graphics window, which no package registry serves.
// Written from the calls in src/, on a Windows Forms window: what is drawn goes to a bitmap that
// stays on the window, and input is handed to the program's callbacks one at a time.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library.Internal;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    public static class GraphicsWindow
    {
        private static Form form;
        private static Bitmap canvas;
        private static Color background, brush, pen;
        private static float penWidth, fontSize;
        private static Primitive mouseX, mouseY, lastText;
        private static SmallBasicCallback mouseDown, mouseUp, textInput;

        public static event SmallBasicCallback MouseDown
        {
            add { Create(); mouseDown += value; }
            remove { mouseDown -= value; }
        }

        public static event SmallBasicCallback MouseUp
        {
            add { Create(); mouseUp += value; }
            remove { mouseUp -= value; }
        }

        public static event SmallBasicCallback TextInput
        {
            add { Create(); textInput += value; }
            remove { textInput -= value; }
        }

        public static Primitive Title
        {
            set { Window.Text = value.ToString(); }
        }

        public static Primitive Width
        {
            set { Resize(new Size((int)value.Number, Window.ClientSize.Height)); }
        }

        public static Primitive Height
        {
            set { Resize(new Size(Window.ClientSize.Width, (int)value.Number)); }
        }

        public static Primitive CanResize
        {
            set
            {
                Window.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                Window.MaximizeBox = value;
            }
        }

        /// <summary>Paints the whole window in this colour; it is set before anything is drawn.</summary>
        public static Primitive BackgroundColor
        {
            set
            {
                background = ToColor(value);
                Window.BackColor = background;
                Draw(g => g.Clear(background));
            }
        }

        public static Primitive BrushColor
        {
            set { Create(); brush = ToColor(value); }
        }

        public static Primitive PenColor
        {
            set { Create(); pen = ToColor(value); }
        }

        public static Primitive PenWidth
        {
            set { Create(); penWidth = (float)value.Number; }
        }

        public static Primitive FontSize
        {
            get { Create(); return Primitive.FromNumber((decimal)fontSize); }
            set { Create(); fontSize = (float)value.Number; }
        }

        public static Primitive MouseX
        {
            // Here MouseX changes only when a press, release or key callback runs, and a key keeps
            // the last mouse position. Small Basic's MouseX follows the pointer as it moves.
            get { return mouseX; }
        }

        public static Primitive MouseY
        {
            get { return mouseY; }
        }

        public static Primitive LastText
        {
            get { return lastText; }
        }

        public static void Show()
        {
            Window.Show();
        }

        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Draw(g => g.FillRectangle(new SolidBrush(brush), Box(x, y, width, height)));
        }

        public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Draw(g => g.DrawRectangle(new Pen(pen, penWidth), (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
        }

        public static void FillEllipse(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            Draw(g => g.FillEllipse(new SolidBrush(brush), Box(x, y, width, height)));
        }

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
        {
            Draw(g => g.DrawLine(new Pen(pen, penWidth), (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number));
        }

        /// <summary>Writes text with its top-left corner at x, y, in the brush colour and font size.</summary>
        public static void DrawText(Primitive x, Primitive y, Primitive text)
        {
            Draw(g =>
            {
                using (var font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel))
                {
                    g.DrawString(text.ToString(), font, new SolidBrush(brush), (float)x.Number, (float)y.Number);
                }
            });
        }

        /// <summary>Shows the window until it is closed, then lets the next program open a new one.</summary>
        internal static void RunUntilClosed()
        {
            if (form != null && !form.IsDisposed && form.Visible)
            {
                Application.Run(form);
            }
            form = null;
        }

        private static Form Window
        {
            get { Create(); return form; }
        }

        private static void Create()
        {
            if (form != null)
            {
                return;
            }
            form = new DoubleBufferedForm { BackgroundImageLayout = ImageLayout.None };
            background = Color.White;
            brush = pen = Color.Black;
            penWidth = 2;
            fontSize = 12;
            mouseDown = mouseUp = textInput = null;
            canvas = null;
            Resize(new Size(640, 480));
            form.MouseDown += (sender, e) => Raise(() => mouseDown, e.X, e.Y, lastText);
            form.MouseUp += (sender, e) => Raise(() => mouseUp, e.X, e.Y, lastText);
            form.KeyPress += (sender, e) => Raise(() => textInput, mouseX, mouseY, e.KeyChar.ToString());
        }

        private static void Raise(Func<SmallBasicCallback> callback, Primitive x, Primitive y, Primitive text)
        {
            SmallBasicApplication.Post(() =>
            {
                mouseX = x;
                mouseY = y;
                lastText = text;
                var handler = callback();
                if (handler != null)
                {
                    handler();
                }
            });
        }

        /// <summary>Sizes the window's inside; the bitmap grows with it and keeps what was drawn.</summary>
        private static void Resize(Size size)
        {
            Window.ClientSize = size;
            if (canvas != null && canvas.Width >= size.Width && canvas.Height >= size.Height)
            {
                return;
            }
            var old = canvas;
            canvas = new Bitmap(System.Math.Max(size.Width, old == null ? 0 : old.Width), System.Math.Max(size.Height, old == null ? 0 : old.Height));
            Draw(g =>
            {
                g.Clear(background);
                if (old != null)
                {
                    g.DrawImageUnscaled(old, 0, 0);
                }
            });
            form.BackgroundImage = canvas;
            if (old != null)
            {
                old.Dispose();
            }
        }

        private static void Draw(Action<Graphics> paint)
        {
            Create();
            using (var g = Graphics.FromImage(canvas))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                paint(g);
            }
            if (!form.IsDisposed)
            {
                form.Invalidate();
            }
        }

        private static RectangleF Box(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            return new RectangleF((float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number);
        }

        /// <summary>Reads a colour name whatever its case and surrounding spaces.</summary>
        private static Color ToColor(Primitive name)
        {
            KnownColor known;
            // Only colour names are read here. A "#RRGGBB" value, which Small Basic accepts, comes
            // out black, as does any unknown name.
            return Enum.TryParse(name.ToString().Trim(), true, out known) ? Color.FromKnownColor(known) : Color.Black;
        }

        private sealed class DoubleBufferedForm : Form
        {
            public DoubleBufferedForm()
            {
                DoubleBuffered = true;
            }
        }
    }
}
