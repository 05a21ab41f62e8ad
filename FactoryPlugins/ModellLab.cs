/*
 * Uses Lab directly as a color model, so it needs no color math: ConvertToLab and ConvertLab only
 * parse or format the L, a and b strings. DisplayValues rounds the values to two decimals for
 * display. ConvertValues passes entered text through without parsing it, so the stored strings are
 * whatever was typed. Unparsable text reads as 0 only when a value is later parsed.
 */
using System;
using System.Collections.Generic;
using ColorManager;
using static ColorManager.ColorConvert;

namespace FactoryPlugins
{
    public class ModellLab : IColorManagerColorModel
    {
        /// <summary>
        /// Parses using the current culture; if parsing fails, the result is 0.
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
            lab col = new lab();
            // The keys are case-sensitive in the sense that they must match the "L", "a" and "b"
            // entries listed in ValueNames.
            col.l = ParseDouble(color["L"]);
            col.a = ParseDouble(color["a"]);
            col.b = ParseDouble(color["b"]);
            return col;
        }

        ColorManagerColor IColorManagerColorModel.ConvertLab(lab color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // The full double precision is kept in the stored text; only DisplayValues shortens
            // it.
            ret["L"] = color.l.ToString();
            ret["a"] = color.a.ToString();
            ret["b"] = color.b.ToString();
            return ret;
        }

        string IColorManagerColorModel.Name
        {
            get { return "Lab"; }
        }

        List<string> IColorManagerColorModel.ValueNames
        {
            get
            {
                List<string> ret = new List<string>();
                ret.Add("L");
                ret.Add("a");
                ret.Add("b");
                return ret;
            }
        }

        ColorManagerColor IColorManagerColorModel.DisplayValues(ColorManagerColor color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Scaling by 100, rounding and dividing back keeps two decimals, so 53.2371 becomes
            // 5323.71, then 5324, then 53.24.
            ret["L"] = (Math.Round(ParseDouble(color["L"]) * 100) / 100).ToString();
            ret["a"] = (Math.Round(ParseDouble(color["a"]) * 100) / 100).ToString();
            ret["b"] = (Math.Round(ParseDouble(color["b"]) * 100) / 100).ToString();
            return ret;
        }

        ColorManagerColor IColorManagerColorModel.ConvertValues(ColorManagerColor values)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // Copies the strings without checking them, so invalid text is stored and only turns
            // into 0 when ParseDouble reads it later.
            ret["L"] = values["L"];
            ret["a"] = values["a"];
            ret["b"] = values["b"];
            return ret;
        }
        #endregion
    }
}
