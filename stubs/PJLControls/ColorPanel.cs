// Stand-in for the PJLControls library, which no package registry serves: a palette of colour
// wells with only the members that PredefinedEditor uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PJLControls
{
    public enum ColorSet { System, Web }

    public enum ColorSortOrder { Name, Brightness, Color, Saturation, Distance, Unsorted }

    public class ColorChangedEventArgs : EventArgs
    {
        public ColorChangedEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

    /// <summary>
    /// Draws one well per colour, row by row; a click on a well raises ColorChanged with its colour.
    /// </summary>
    public class ColorPanel : Control
    {
        Size _ColorWellSize = new Size(16, 16);
        ColorSet _ColorSet = ColorSet.Web;
        ColorSortOrder _ColorSortOrder = ColorSortOrder.Unsorted;
        List<Color> Colors;

        public event ColorChangedEventHandler ColorChanged;

        public ColorPanel()
        {
            DoubleBuffered = true;
            Fill();
        }

        public Size ColorWellSize
        {
            get { return _ColorWellSize; }
            set { _ColorWellSize = value; Invalidate(); }
        }

        /// <summary>
        /// System: the system colours; Web: the named web colours.
        /// </summary>
        public ColorSet ColorSet
        {
            get { return _ColorSet; }
            set { _ColorSet = value; Fill(); }
        }

        /// <summary>
        /// Color sorts by hue; Distance by the distance from black in RGB space.
        /// </summary>
        public ColorSortOrder ColorSortOrder
        {
            get { return _ColorSortOrder; }
            set { _ColorSortOrder = value; Fill(); }
        }

        void Fill()
        {
            IEnumerable<Color> colors = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                .Select(Color.FromKnownColor)
                .Where(c => c.IsSystemColor == (_ColorSet == ColorSet.System) && c.A == 255);
            switch (_ColorSortOrder)
            {
                case ColorSortOrder.Name: colors = colors.OrderBy(c => c.Name); break;
                case ColorSortOrder.Brightness: colors = colors.OrderBy(c => c.GetBrightness()); break;
                case ColorSortOrder.Color: colors = colors.OrderBy(c => c.GetHue()); break;
                case ColorSortOrder.Saturation: colors = colors.OrderBy(c => c.GetSaturation()); break;
                case ColorSortOrder.Distance: colors = colors.OrderBy(c => c.R * c.R + c.G * c.G + c.B * c.B); break;
            }
            Colors = colors.ToList();
            Invalidate();
        }

        int Columns
        {
            get { return Math.Max(1, ClientSize.Width / _ColorWellSize.Width); }
        }

        Rectangle Well(int index)
        {
            return new Rectangle(index % Columns * _ColorWellSize.Width, index / Columns * _ColorWellSize.Height,
                _ColorWellSize.Width, _ColorWellSize.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Colors.Count; i++)
            {
                Rectangle well = Well(i);
                well.Inflate(-1, -1);
                using (SolidBrush brush = new SolidBrush(Colors[i]))
                    e.Graphics.FillRectangle(brush, well);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, well);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int column = e.X / _ColorWellSize.Width, index = e.Y / _ColorWellSize.Height * Columns + column;
            if (column < Columns && index < Colors.Count && ColorChanged != null)
                ColorChanged(this, new ColorChangedEventArgs(Colors[index]));
        }
    }
}
