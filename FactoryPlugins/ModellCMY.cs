/*
 * Adapts the CMY model to the Lab-based color interface: stored C, M and Y strings go through RGB
 * to Lab and back. The stored values are on a scale 100 times smaller than what is displayed.
 * DisplayValues and ConvertValues convert between those two scales. Every read goes through
 * ParseDouble, so unparsable text counts as 0.
 */
using System;
using System.Collections.Generic;
using ColorManager;
using static ColorManager.ColorConvert;

namespace FactoryPlugins
{
    public class ModellCMY : IColorManagerColorModel
    {
        /// <summary>
        /// double.TryParse uses the current culture, like the ToString calls that write these
        /// values, so stored text reads back under the same culture; anything unparsable becomes 0.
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
            cmy col = new cmy();
            // Keys must match the ValueNames entries exactly.
            col.c = ParseDouble(color["C"]);
            col.m = ParseDouble(color["M"]);
            col.y = ParseDouble(color["Y"]);
            return rgb2lab(cmy2rgb(col));
        }

        ColorManagerColor IColorManagerColorModel.ConvertLab(lab color)
        {
            cmy col = rgb2cmy(lab2rgb(color));
            ColorManagerColor ret = new ColorManagerColor();
            ret["C"] = col.c.ToString();
            ret["M"] = col.m.ToString();
            ret["Y"] = col.y.ToString();
            return ret;
        }

        string IColorManagerColorModel.Name
        {
            get { return "CMY"; }
        }

        List<string> IColorManagerColorModel.ValueNames
        {
            get
            {
                List<string> ret = new List<string>();
                ret.Add("C");
                ret.Add("M");
                ret.Add("Y");
                return ret;
            }
        }

        ColorManagerColor IColorManagerColorModel.DisplayValues(ColorManagerColor color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Scales the stored value up by 100 and rounds it, so 0.456 is shown as "46";
            // Math.Round rounds halves to even, so 0.125 gives 12.
            ret["C"] = Math.Round(ParseDouble(color["C"]) * 100).ToString();
            ret["M"] = Math.Round(ParseDouble(color["M"]) * 100).ToString();
            ret["Y"] = Math.Round(ParseDouble(color["Y"]) * 100).ToString();
            return ret;
        }

        ColorManagerColor IColorManagerColorModel.ConvertValues(ColorManagerColor values)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Reverses DisplayValues by rounding the entry to a whole number and then dividing by
            // 100, so "45.6" is stored as "0.46".
            ret["C"] = (Math.Round(ParseDouble(values["C"])) / 100).ToString();
            ret["M"] = (Math.Round(ParseDouble(values["M"])) / 100).ToString();
            ret["Y"] = (Math.Round(ParseDouble(values["Y"])) / 100).ToString();
            return ret;
        }
        #endregion
    }
}
