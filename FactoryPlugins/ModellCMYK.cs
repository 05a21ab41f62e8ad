/*
 * Adapts the CMYK model to the Lab-based color interface in the same way as the CMY model, with an
 * extra K channel. Stored C, M, Y and K strings go through RGB to reach Lab, and Lab goes back
 * through RGB to CMYK. Displayed values are 100 times the stored ones. Unparsable text reads as 0
 * everywhere.
 */
using System;
using System.Collections.Generic;
using ColorManager;
using static ColorManager.ColorConvert;

namespace FactoryPlugins
{
    public class ModellCMYK : IColorManagerColorModel
    {
        /// <summary>
        /// Uses the current culture, matching the ToString calls that write these values; failed
        /// parses return 0, so a missing or bad channel acts as zero ink.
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
            cmyk col = new cmyk();
            col.c = ParseDouble(color["C"]);
            col.m = ParseDouble(color["M"]);
            col.y = ParseDouble(color["Y"]);
            col.k = ParseDouble(color["K"]);
            // K is passed to cmyk2rgb along with the other three channels, so an unparsable K
            // becomes 0 and only C, M and Y still count.
            return rgb2lab(cmyk2rgb(col));
        }

        ColorManagerColor IColorManagerColorModel.ConvertLab(lab color)
        {
            // How the result is split between K and the other channels depends entirely on
            // rgb2cmyk.
            cmyk col = rgb2cmyk(lab2rgb(color));
            ColorManagerColor ret = new ColorManagerColor();
            ret["C"] = col.c.ToString();
            ret["M"] = col.m.ToString();
            ret["Y"] = col.y.ToString();
            ret["K"] = col.k.ToString();
            return ret;
        }

        string IColorManagerColorModel.Name
        {
            get { return "CMYK"; }
        }

        List<string> IColorManagerColorModel.ValueNames
        {
            get
            {
                List<string> ret = new List<string>();
                ret.Add("C");
                ret.Add("M");
                ret.Add("Y");
                ret.Add("K");
                return ret;
            }
        }

        ColorManagerColor IColorManagerColorModel.DisplayValues(ColorManagerColor color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Multiplies the stored value by 100 and rounds it to the nearest whole number, so
            // 0.304 shows as "30"; halves round to even.
            ret["C"] = Math.Round(ParseDouble(color["C"]) * 100).ToString();
            ret["M"] = Math.Round(ParseDouble(color["M"]) * 100).ToString();
            ret["Y"] = Math.Round(ParseDouble(color["Y"]) * 100).ToString();
            ret["K"] = Math.Round(ParseDouble(color["K"]) * 100).ToString();
            return ret;
        }

        ColorManagerColor IColorManagerColorModel.ConvertValues(ColorManagerColor values)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Rounds the entry first and only then divides by 100, so "30.4" is stored as "0.3"
            // and any fraction typed below 1 is dropped.
            ret["C"] = (Math.Round(ParseDouble(values["C"])) / 100).ToString();
            ret["M"] = (Math.Round(ParseDouble(values["M"])) / 100).ToString();
            ret["Y"] = (Math.Round(ParseDouble(values["Y"])) / 100).ToString();
            ret["K"] = (Math.Round(ParseDouble(values["K"])) / 100).ToString();
            return ret;
        }
        #endregion
    }
}
