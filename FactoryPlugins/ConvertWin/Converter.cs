/*
 * Formats a Lab color as its rounded RGB channels joined by semicolons, such as "255;128;0".
 */
using ColorManager;
using System;

namespace ConvertWin
{
    public class Converter : IColorManagerConverter
    {
        string IColorManagerConverter.Name { get { return "Windows Farbwert"; } }

        string IColorManagerConverter.ConvertColor(ColorConvert.lab color)
        {
            ColorConvert.rgb rgb = ColorConvert.lab2rgb(color);
            // The channels are doubles, so rounding here keeps fractional digits out of the text.
            rgb.r = Math.Round(rgb.r);
            rgb.g = Math.Round(rgb.g);
            rgb.b = Math.Round(rgb.b);
            return rgb.r.ToString() + ";" + rgb.g.ToString() + ";" + rgb.b.ToString();
        }
    }
}
