// Stand-in for the DesktopColorPicker library, which no package registry serves: a screen
// magnifier with only the members that ColorPreviewArea and ExtensionFindColor use. Screen
// pixels come from Graphics.CopyFromScreen.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DesktopColorPicker
{
    /// <summary>
    /// Shows the screen around the mouse, PixelRange pixels each way, each screen pixel drawn
    /// PixelSize wide. PixelColor is the screen colour under the mouse.
    /// </summary>
    public class MagnifyingGlass : UserControl
    {
        public delegate void DisplayUpdatedDelegate(MagnifyingGlass sender);

        /// <summary>
        /// Raised after every update of the picture.
        /// </summary>
        public event DisplayUpdatedDelegate DisplayUpdated;

        Timer UpdateTimer = new Timer();
        Bitmap Screen;
        Point Position;

        public MagnifyingGlass()
        {
            DoubleBuffered = true;
            PixelRange = 10;
            PixelSize = 5;
            PosFormat = "#x ; #y";
            MovingGlass = new Glass(this);
            UpdateTimer.Interval = 50;
            UpdateTimer.Tick += delegate
            {
                // Stops once neither the control (on a shown form) nor the moving glass is on the screen
                if ((FindForm() == null || !Visible) && !MovingGlass.Visible)
                    UpdateTimer.Stop();
                else
                    UpdateDisplay();
            };
        }

        public int PixelRange { get; set; }
        public int PixelSize { get; set; }
        public bool ShowPixel { get; set; }
        public bool ShowPosition { get; set; }
        public string PosFormat { get; set; }
        public ContentAlignment PosAlign { get; set; }

        /// <summary>
        /// A mouse press on the control opens the moving glass.
        /// </summary>
        public bool UseMovingGlass { get; set; }

        public Color PixelColor { get; private set; }

        /// <summary>
        /// A small top-most window that follows the mouse while it is shown; a click hides it.
        /// </summary>
        public Form MovingGlass { get; private set; }

        public void ShowMovingGlass()
        {
            UpdateDisplay();
            MovingGlass.ClientSize = new Size((2 * PixelRange + 1) * PixelSize, (2 * PixelRange + 1) * PixelSize);
            MovingGlass.Show();
            UpdateTimer.Start();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateTimer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            UpdateTimer.Stop();
            MovingGlass.Hide();
            base.OnHandleDestroyed(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (UseMovingGlass)
                ShowMovingGlass();
        }

        void UpdateDisplay()
        {
            Position = Cursor.Position;
            int size = 2 * PixelRange + 1;
            Bitmap screen = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(screen))
                g.CopyFromScreen(Position.X - PixelRange, Position.Y - PixelRange, 0, 0, screen.Size);
            if (Screen != null)
                Screen.Dispose();
            Screen = screen;
            PixelColor = Screen.GetPixel(PixelRange, PixelRange);
            if (MovingGlass.Visible)
            {
                // Beside the mouse, so that the glass never covers the pixel it shows
                MovingGlass.Location = new Point(Position.X + 16, Position.Y + 16);
                MovingGlass.Invalidate();
            }
            Invalidate();
            if (DisplayUpdated != null)
                DisplayUpdated(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        void Draw(Graphics g)
        {
            if (Screen == null)
                return;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(Screen, 0, 0, Screen.Width * PixelSize, Screen.Height * PixelSize);
            if (ShowPixel)
                g.DrawRectangle(Pens.Red, PixelRange * PixelSize, PixelRange * PixelSize, PixelSize, PixelSize);
            if (ShowPosition)
            {
                Rectangle area = new Rectangle(0, 0, Screen.Width * PixelSize, Screen.Height * PixelSize);
                using (StringFormat format = new StringFormat())
                {
                    // ContentAlignment has one bit per cell (Left, Center, Right), each row
                    // (Top, Middle, Bottom) four bits above the one before
                    format.Alignment = (StringAlignment)(Math.Log((int)PosAlign, 2) % 4);
                    format.LineAlignment = (StringAlignment)(Math.Log((int)PosAlign, 2) / 4);
                    g.DrawString(PosFormat.Replace("#x", Position.X.ToString()).Replace("#y", Position.Y.ToString()),
                        Font, Brushes.Black, area, format);
                }
            }
        }

        class Glass : Form
        {
            MagnifyingGlass Magnifier;

            public Glass(MagnifyingGlass magnifier)
            {
                Magnifier = magnifier;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                DoubleBuffered = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // The pointer grab takes only once the glass is on the screen, and it is painted only then
                Capture = true;
                Magnifier.Draw(e.Graphics);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                // The pick takes the pixel under the click, also when the mouse moved since the last update
                Magnifier.UpdateDisplay();
                Capture = false;
                Hide();
            }
        }
    }
}
