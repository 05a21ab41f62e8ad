/*
 * Turns a Lab color into a six-digit uppercase hexadecimal RGB string, such as FF8000. It converts
 * the color to RGB, rounds each channel to a whole number, then formats every channel as two hex
 * digits.
 */
using ColorManager;
using System;

namespace ConvertHEXb
{
    public class Converter : IColorManagerConverter
    {
        string IColorManagerConverter.Name { get { return "HEX Wert"; } }

        string IColorManagerConverter.ConvertColor(ColorConvert.lab color)
        {
            ColorConvert.rgb rgb = ColorConvert.lab2rgb(color);
            rgb.r = Math.Round(rgb.r);
            rgb.g = Math.Round(rgb.g);
            rgb.b = Math.Round(rgb.b);
            return Int2Hex((int)rgb.r, 2) + Int2Hex((int)rgb.g, 2) + Int2Hex((int)rgb.b, 2);
        }

        private string Int2Hex(int Value, int Length)
        {
            // Pads on the left with zeros up to Length, so 10 gives "A" and then "0A". A string
            // that is already longer is not trimmed.
            string ret = Value.ToString("X");
            while (ret.Length < Length) ret = "0" + ret;
            return ret;
        }
    }
}
