/*
 * Adapts HSL to the color manager. It stores H, S and L as text in a ColorManagerColor and
 * converts through RGB to and from Lab. DisplayValues scales the stored numbers by 100 and rounds
 * them for display. ConvertValues divides edited numbers by 100 back into stored form, so the two
 * are inverses apart from rounding.
 */
using System;
using System.Collections.Generic;
using ColorManager;

namespace FactoryPlugins
{
    public class ModellHSL : IColorManagerColorModel
    {
        private double ParseDouble(string text)
        {
            double ret = 0;
            // TryParse sets ret to 0 on failure, so null or unparsable text becomes 0 instead of
            // throwing. Parsing and the ToString calls below use the current culture.
            double.TryParse(text, out ret);
            return ret;
        }

        ColorConvert.lab IColorManagerColorModel.ConvertToLab(ColorManagerColor color)
        {
            ColorConvert.hsl hsl = new ColorConvert.hsl();
            hsl.h = ParseDouble(color["H"]);
            hsl.s = ParseDouble(color["S"]);
            hsl.l = ParseDouble(color["L"]);
            return ColorConvert.rgb2lab(ColorConvert.hsl2rgb(hsl));
        }

        ColorManagerColor IColorManagerColorModel.ConvertLab(ColorConvert.lab color)
        {
            ColorConvert.hsl hsl = ColorConvert.rgb2hsl(ColorConvert.lab2rgb(color));
            ColorManagerColor ret = new ColorManagerColor();
            ret["H"] = hsl.h.ToString();
            ret["S"] = hsl.s.ToString();
            ret["L"] = hsl.l.ToString();
            return ret;
        }

        string IColorManagerColorModel.Name { get { return "HSL"; } }

        List<string> IColorManagerColorModel.ValueNames
        {
            get
            {
                // A new list is built on each call, so a caller's changes to it do not carry over.
                List<string> ret = new List<string>();
                ret.Add("H");
                ret.Add("S");
                ret.Add("L");
                return ret;
            }
        }

        ColorManagerColor IColorManagerColorModel.DisplayValues(ColorManagerColor color)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // For example, a stored S of 0.456 becomes 45.6, which rounds to 46.
            ret["H"] = Math.Round(ParseDouble(color["H"]) * 100).ToString();
            ret["S"] = Math.Round(ParseDouble(color["S"]) * 100).ToString();
            ret["L"] = Math.Round(ParseDouble(color["L"]) * 100).ToString();
            return ret;
        }

        ColorManagerColor IColorManagerColorModel.ConvertValues(ColorManagerColor values)
        {
            ColorManagerColor ret = new ColorManagerColor();
            // For example, an entered 46 becomes 0.46, so a stored 0.456 comes back as 0.46 after
            // a round trip.
            ret["H"] = (ParseDouble(values["H"]) / 100).ToString();
            ret["S"] = (ParseDouble(values["S"]) / 100).ToString();
            ret["L"] = (ParseDouble(values["L"]) / 100).ToString();
            return ret;
        }
    }
}
