/*
 * Converts colors between rgb and Lab, CMY, CMYK, HSL, HSV and System.Drawing.Color, and finds the
 * nearest web-safe color. Each model converts only to and from rgb, so any other pair goes through
 * rgb; Lab goes further through linear RGB and XYZ using the private transfer and LabF helpers.
 * Nothing is shared between calls, and each method returns a new object. rgb2hsl scales the hue to
 * 0..1, unlike rgb2hsv.
 */
using System;
using System.Drawing;

namespace ColorManager
{
    /// <summary>
    /// Farbmodelle und Umrechnungen. Lab wird über XYZ aus sRGB mit dem Weißpunkt D65 berechnet.
    /// rgb-Kanäle liegen in 0..255, cmy, cmyk und hsl in 0..1, hsv hat den Farbton in Grad (0..360)
    /// und s, v in 0..1.
    /// </summary>
    public static class ColorConvert
    {
        /// <summary>
        /// Plain mutable holders; each conversion allocates a new one and never changes the object
        /// passed in.
        /// </summary>
        public class lab { public double l, a, b; }
        public class rgb { public double r, g, b; }
        public class cmy { public double c, m, y; }
        public class cmyk { public double c, m, y, k; }
        public class hsl { public double h, s, l; }
        public class hsv { public double h, s, v; }

        // Weißpunkt D65
        const double Xn = 0.95047, Yn = 1.0, Zn = 1.08883;
        /// <summary>
        /// LabF switches to its linear branch below Delta³ ≈ 0.008856 and LabFInverse below Delta;
        /// since LabF(Delta³) = Delta, both pieces meet and the functions stay continuous and
        /// inverse to each other.
        /// </summary>
        const double Delta = 6.0 / 29.0;

        #region Lab

        /// <summary>
        /// Scales channels to 0..1, undoes the sRGB curve, maps linear RGB to XYZ divided by the
        /// D65 white, then applies LabF; white (255,255,255) gives fy = 1, so L = 100 with a and b
        /// close to 0.
        /// </summary>
        public static lab rgb2lab(rgb color)
        {
            double r = ToLinear(color.r / 255), g = ToLinear(color.g / 255), b = ToLinear(color.b / 255);
            double fx = LabF((0.4124564 * r + 0.3575761 * g + 0.1804375 * b) / Xn);
            double fy = LabF((0.2126729 * r + 0.7151522 * g + 0.0721750 * b) / Yn);
            double fz = LabF((0.0193339 * r + 0.1191920 * g + 0.9503041 * b) / Zn);
            lab ret = new lab();
            ret.l = 116 * fy - 16;
            ret.a = 500 * (fx - fy);
            ret.b = 200 * (fy - fz);
            return ret;
        }

        /// <summary>
        /// Farben außerhalb des sRGB-Raums werden auf 0..255 je Kanal begrenzt.
        /// </summary>
        public static rgb lab2rgb(lab color)
        {
            // Reverses rgb2lab: fy from L, fx by adding a/500 and fz by subtracting b/200, then
            // LabFInverse back to XYZ and the inverse matrix.
            double fy = (color.l + 16) / 116;
            double x = Xn * LabFInverse(fy + color.a / 500);
            double y = Yn * LabFInverse(fy);
            double z = Zn * LabFInverse(fy - color.b / 200);
            rgb ret = new rgb();
            ret.r = FromLinear(3.2404542 * x - 1.5371385 * y - 0.4985314 * z) * 255;
            ret.g = FromLinear(-0.9692660 * x + 1.8760108 * y + 0.0415560 * z) * 255;
            ret.b = FromLinear(0.0556434 * x - 0.2040259 * y + 1.0572252 * z) * 255;
            return ret;
        }

        static double ToLinear(double c)
        {
            return c <= 0.04045 ? c / 12.92 : Math.Pow((c + 0.055) / 1.055, 2.4);
        }

        static double FromLinear(double c)
        {
            // Clamping before the curve keeps lab2rgb output in 0..255 and keeps Math.Pow away
            // from negative input.
            c = Math.Max(0, Math.Min(1, c));
            return c <= 0.0031308 ? 12.92 * c : 1.055 * Math.Pow(c, 1 / 2.4) - 0.055;
        }

        static double LabF(double t)
        {
            return t > Delta * Delta * Delta ? Math.Pow(t, 1.0 / 3) : t / (3 * Delta * Delta) + 4.0 / 29;
        }

        static double LabFInverse(double t)
        {
            return t > Delta ? t * t * t : 3 * Delta * Delta * (t - 4.0 / 29);
        }

        #endregion

        #region System.Drawing.Color

        public static Color RGB2Color(rgb color)
        {
            // Math.Round rounds halves to even, so 127.5 and 128.5 both become 128; Color.FromArgb
            // throws if a rounded channel lies outside 0..255.
            return Color.FromArgb((int)Math.Round(color.r), (int)Math.Round(color.g), (int)Math.Round(color.b));
        }

        public static rgb Color2RGB(Color color)
        {
            rgb ret = new rgb();
            ret.r = color.R; ret.g = color.G; ret.b = color.B;
            return ret;
        }

        /// <summary>
        /// Nächste websichere Farbe: jeder Kanal auf das nächste Vielfache von 51.
        /// </summary>
        public static Color GetWebColor(Color color)
        {
            return Color.FromArgb(WebChannel(color.R), WebChannel(color.G), WebChannel(color.B));
        }

        static int WebChannel(int value)
        {
            // For 100: 100/51 ≈ 1.96 rounds to 2, giving 102; an integer never falls exactly
            // halfway, so the rounding mode does not matter.
            return (int)Math.Round(value / 51.0) * 51;
        }

        #endregion

        #region CMY, CMYK

        public static cmy rgb2cmy(rgb color)
        {
            cmy ret = new cmy();
            ret.c = 1 - color.r / 255; ret.m = 1 - color.g / 255; ret.y = 1 - color.b / 255;
            return ret;
        }

        public static rgb cmy2rgb(cmy color)
        {
            rgb ret = new rgb();
            ret.r = (1 - color.c) * 255; ret.g = (1 - color.m) * 255; ret.b = (1 - color.y) * 255;
            return ret;
        }

        public static cmyk rgb2cmyk(rgb color)
        {
            cmyk ret = new cmyk();
            // K is how far the brightest channel lies below full; (255,128,0) gives k = 0, c = 0,
            // m ≈ 0.498, y = 1.
            ret.k = 1 - Math.Max(color.r, Math.Max(color.g, color.b)) / 255;
            // Reines Schwarz: C, M und Y bleiben 0
            if (ret.k < 1)
            {
                ret.c = (1 - color.r / 255 - ret.k) / (1 - ret.k);
                ret.m = (1 - color.g / 255 - ret.k) / (1 - ret.k);
                ret.y = (1 - color.b / 255 - ret.k) / (1 - ret.k);
            }
            return ret;
        }

        public static rgb cmyk2rgb(cmyk color)
        {
            rgb ret = new rgb();
            ret.r = 255 * (1 - color.c) * (1 - color.k);
            ret.g = 255 * (1 - color.m) * (1 - color.k);
            ret.b = 255 * (1 - color.y) * (1 - color.k);
            return ret;
        }

        #endregion

        #region HSL, HSV

        /// <summary>
        /// Farbton in Grad (0..360) aus den Kanälen 0..1; grau ergibt 0.
        /// </summary>
        static double Hue(double r, double g, double b, double max, double d)
        {
            // Grey has no hue; otherwise the largest channel picks the sector, red tested first,
            // so ties go to red, and +360 wraps negatives: (1,0,1) gives h = -1, -60 + 360 = 300.
            if (d == 0) return 0;
            double h;
            if (max == r) h = (g - b) / d;
            else if (max == g) h = (b - r) / d + 2;
            else h = (r - g) / d + 4;
            return (h * 60 + 360) % 360;
        }

        public static hsl rgb2hsl(rgb color)
        {
            double r = color.r / 255, g = color.g / 255, b = color.b / 255;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            hsl ret = new hsl();
            ret.l = (max + min) / 2;
            ret.h = Hue(r, g, b, max, max - min) / 360;
            // Reached only when max > min, so neither denominator can be zero.
            if (max != min)
                ret.s = ret.l > 0.5 ? (max - min) / (2 - max - min) : (max - min) / (max + min);
            return ret;
        }

        public static rgb hsl2rgb(hsl color)
        {
            // Red (h 0, s 1, l 0.5) gives q = 1, p = 0; HueToChannel returns 1 for r at t = 1/3
            // and 0 for g and for b, whose t = -1/3 wraps to 2/3.
            double q = color.l < 0.5 ? color.l * (1 + color.s) : color.l + color.s - color.l * color.s;
            double p = 2 * color.l - q;
            rgb ret = new rgb();
            ret.r = HueToChannel(p, q, color.h + 1.0 / 3) * 255;
            ret.g = HueToChannel(p, q, color.h) * 255;
            ret.b = HueToChannel(p, q, color.h - 1.0 / 3) * 255;
            return ret;
        }

        static double HueToChannel(double p, double q, double t)
        {
            // Wraps t into 0..1 so the ±1/3 offsets from hsl2rgb fall inside the piecewise ramp.
            t = t - Math.Floor(t);
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        public static hsv rgb2hsv(rgb color)
        {
            double r = color.r / 255, g = color.g / 255, b = color.b / 255;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            hsv ret = new hsv();
            ret.h = Hue(r, g, b, max, max - min);
            ret.s = max == 0 ? 0 : (max - min) / max;
            ret.v = max;
            return ret;
        }

        public static rgb hsv2rgb(hsv color)
        {
            // Negative hues wrap too: -30 % 360 is -30 in C#, +360 gives 330, so h = 5.5, i = 5,
            // handled by the default branch.
            double h = (color.h % 360 + 360) % 360 / 60;
            int i = (int)Math.Floor(h);
            double f = h - i, v = color.v * 255;
            double p = v * (1 - color.s), q = v * (1 - color.s * f), t = v * (1 - color.s * (1 - f));
            rgb ret = new rgb();
            switch (i)
            {
                case 0: ret.r = v; ret.g = t; ret.b = p; break;
                case 1: ret.r = q; ret.g = v; ret.b = p; break;
                case 2: ret.r = p; ret.g = v; ret.b = t; break;
                case 3: ret.r = p; ret.g = q; ret.b = v; break;
                case 4: ret.r = t; ret.g = p; ret.b = v; break;
                default: ret.r = v; ret.g = p; ret.b = q; break;
            }
            return ret;
        }

        #endregion
    }
}
