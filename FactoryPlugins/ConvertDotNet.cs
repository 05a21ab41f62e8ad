/*
 * Turns a Lab color into the text of a C# Color.FromArgb call by converting it to RGB and rounding
 * each channel.
 */
using System;
using ColorManager;
using static ColorManager.ColorConvert;

namespace FactoryPlugins
{
    public class ConvertDotNet : IColorManagerConverter
    {
        #region IColorManagerConverter Member

        public string Name
        {
            get { return ".NET Color Definition"; }
        }

        public string ConvertColor(lab color)
        {
            rgb col = lab2rgb(color);
            // Rounding first makes ToString print whole numbers, so 127.6 becomes "128" rather
            // than a decimal.
            col.r = Math.Round(col.r);
            col.g = Math.Round(col.g);
            col.b = Math.Round(col.b);
            return "Color.FromArgb(" + col.r.ToString() + ", " + col.g.ToString() + ", " + col.b.ToString() + ")";
        }
        #endregion
    }
}
