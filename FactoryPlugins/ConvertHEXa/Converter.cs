/*
 * Turns a Lab color into a "#RRGGBB" string by converting it to RGB, rounding each channel and
 * writing each channel as upper-case hex.
 */
using System;
using ColorManager;
using static ColorManager.ColorConvert;

namespace ConvertHEXa
{
    public class Converter : IColorManagerConverter
    {
        #region IColorManagerConverter Member

        string IColorManagerConverter.Name
        {
            get { return "HEX Wert mit vorangestellter Raute"; }
        }

        string IColorManagerConverter.ConvertColor(lab color)
        {
            rgb col = lab2rgb(color);
            col.r = Math.Round(col.r);
            col.g = Math.Round(col.g);
            col.b = Math.Round(col.b);

            // Rounding happens before the int cast, so 254.7 becomes 255 ("FF") rather than being
            // cut down to 254.
            return "#" + Int2Hex((int)col.r, 2) + Int2Hex((int)col.g, 2) + Int2Hex((int)col.b, 2);
        }
        #endregion
        /// <summary>
        /// Pads on the left with zeros up to Length, so 10 gives "A" and then "0A"; padding only
        /// adds digits and never shortens a longer result.
        /// </summary>
        private string Int2Hex(int Value, int Length)
        {
            String Ret;
            Ret = Value.ToString("X");
            while (Ret.Length < Length)
                Ret = "0" + Ret;
            return Ret;
        }

    }
}
