/*
 * Adapts RGB to the Lab-based color interface: R, G and B strings are parsed and passed to
 * rgb2lab, and lab2rgb results are written back as strings. Stored and displayed values use the
 * same scale, so DisplayValues and ConvertValues both just round each channel to a whole number.
 * Unparsable text reads as 0.
 */
using System;
using System.Collections.Generic;
using ColorManager;
using static ColorManager.ColorConvert;

namespace FactoryPlugins
{
    public class ModellRGB : IColorManagerColorModel
    {
        /// <summary>
        /// Uses the current culture; text that cannot be parsed gives 0, so a bad channel counts as
        /// zero intensity.
        /// </summary>
        private double ParseDouble(string text)
        {
            double ret = 0;
            if (!double.TryParse(text, out ret))
                ret = 0;
            return ret;
        }
        #region IColorModell Member

        lab IColorManagerColorModel.ConvertToLab(ColorManagerColor color)
        {
            rgb col = new rgb();
            col.r = ParseDouble(color["R"]);
            col.g = ParseDouble(color["G"]);
            col.b = ParseDouble(color["B"]);
            return rgb2lab(col);
        }

        ColorManagerColor IColorManagerColorModel.ConvertLab(lab color)
        {
            rgb col = lab2rgb(color);
            ColorManagerColor ret = new ColorManagerColor();
            // These channels are stored unrounded, because lab2rgb can return fractions; rounding
            // is done only when they are displayed or entered.
            ret["R"] = col.r.ToString();
            ret["G"] = col.g.ToString();
            ret["B"] = col.b.ToString();
            return ret;
        }

        string IColorManagerColorModel.Name
        {
            get { return "RGB"; }
        }

        List<string> IColorManagerColorModel.ValueNames
        {
            get
            {
                List<string> ret = new List<string>();
                ret.Add("R");
                ret.Add("G");
                ret.Add("B");
                return ret;
            }
        }

        ColorManagerColor IColorManagerColorModel.DisplayValues(ColorManagerColor color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Rounds to the nearest whole number with halves going to even, so 127.5 is shown as
            // "128" and 126.5 as "126".
            ret["R"] = Math.Round(ParseDouble(color["R"])).ToString();
            ret["G"] = Math.Round(ParseDouble(color["G"])).ToString();
            ret["B"] = Math.Round(ParseDouble(color["B"])).ToString();
            return ret;
        }

        ColorManagerColor IColorManagerColorModel.ConvertValues(ColorManagerColor values)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Entered values are stored already rounded, so a typed "200.4" is stored as "200".
            ret["R"] = Math.Round(ParseDouble(values["R"])).ToString();
            ret["G"] = Math.Round(ParseDouble(values["G"])).ToString();
            ret["B"] = Math.Round(ParseDouble(values["B"])).ToString();
            return ret;
        }
        #endregion
    }
}
