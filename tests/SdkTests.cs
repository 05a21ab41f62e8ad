/*
 * Exercises the plugin SDK directly: plugin discovery, each colour model's round trip and display
 * scale, the converters, the ColorConvert maths and the binary serialisation of sets. Plugin types
 * are taken from the Plugins collections and instantiated anew for every check. The shared Orange
 * value, RGB 255, 128, 0 converted to Lab, is the input for most checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace ColorManager.Tests
{
    /// <summary>
    /// The plugin SDK as the program and the factory plugins use it.
    /// </summary>
    public class SdkTests
    {
        static readonly ColorConvert.lab Orange = ColorConvert.rgb2lab(ColorConvert.Color2RGB(System.Drawing.Color.FromArgb(255, 128, 0)));

        public SdkTests()
        {
            Ui.Start();
        }

        static T Plugin<T>(PluginCollection<string, Type> kind, string name)
        {
            // Creates a new instance of the type registered under the name, so no state is shared
            // between calls.
            return (T)Activator.CreateInstance(kind[name]);
        }

        [Fact]
        public void StartLoadsThePluginsAndOneSetWithAButtonPerExtension()
        {
            Plugins.Init();
            Assert.Equal(new[] { "Info", "LONG" }, Plugins.Editors.Keys.OrderBy(k => k));
            Assert.Equal(4, Plugins.Converter.Count);
            Assert.Equal(new[] { "CMY", "CMYK", "HSL", "Lab", "RGB" }, Plugins.ColorModels.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "Farbe vom Desktop wählen", "Farbrechner", "Harmonisierende Farben", "Webfarben und Systemschema-Farben", "Windows Farbdialog" },
                Plugins.Extensions.Keys.OrderBy(k => k, StringComparer.Ordinal));
            using (GUI gui = Ui.NewGUI())
            {
                Assert.Equal(new[] { "Farbset" }, Ui.Get<ColorFile>(gui, "CF").ColorSets.Select(s => s.Name));
                // Each of the five extensions must get its own button named with the "Extension "
                // prefix.
                Assert.Equal(5, Ui.Get<ToolStrip>(gui, "ButtonBar").Items.Cast<ToolStripItem>().Count(i => i.Name.StartsWith("Extension ")));
            }
        }

        [Theory]
        [InlineData("RGB")]
        [InlineData("CMY")]
        [InlineData("CMYK")]
        [InlineData("HSL")]
        [InlineData("Lab")]
        public void ColorModelTakesBackTheValuesItShows(string name)
        {
            IColorManagerColorModel model = Plugin<IColorManagerColorModel>(Plugins.ColorModels, name);
            ColorManagerColor shown = model.DisplayValues(model.ConvertLab(Orange));
            // The shown values go back through ConvertValues, ConvertToLab and ConvertLab.
            // Comparing the displayed strings requires the rounded values to survive this round
            // trip unchanged.
            ColorManagerColor again = model.DisplayValues(model.ConvertLab(model.ConvertToLab(model.ConvertValues(shown))));
            Assert.All(model.ValueNames, key => Assert.Equal(shown[key], again[key]));
        }

        [Fact]
        public void ModelsShowTheirScales()
        {
            ColorManagerColor hsl = Plugin<IColorManagerColorModel>(Plugins.ColorModels, "HSL").DisplayValues(
                Plugin<IColorManagerColorModel>(Plugins.ColorModels, "HSL").ConvertLab(Orange));
            // Orange's hue of about 30° shows as 8, which fits a 0 to 100 scale. Saturation is
            // 100, and lightness is (255 + 0) / 2 / 255 = 0.5, shown as 50.
            Assert.Equal(new[] { "8", "100", "50" }, new[] { hsl["H"], hsl["S"], hsl["L"] });
            ColorManagerColor cmyk = Plugin<IColorManagerColorModel>(Plugins.ColorModels, "CMYK").DisplayValues(
                Plugin<IColorManagerColorModel>(Plugins.ColorModels, "CMYK").ConvertLab(Orange));
            // Worked example: M = 1 − 128/255 ≈ 0.498, shown as 50; Y = 1 − 0/255, shown as 100;
            // there is no black.
            Assert.Equal(new[] { "0", "50", "100", "0" }, new[] { cmyk["C"], cmyk["M"], cmyk["Y"], cmyk["K"] });
        }

        [Fact]
        public void ConvertersWriteTheColour()
        {
            string[] texts = Plugins.Converter.Values.Select(t => ((IColorManagerConverter)Activator.CreateInstance(t)).ConvertColor(Orange)).ToArray();
            // The order of Converter.Values is not asserted, so the texts are sorted ordinally.
            Assert.Equal(new[] { "#FF8000", "255;128;0", "Color.FromArgb(255, 128, 0)", "FF8000" }, texts.OrderBy(t => t, StringComparer.Ordinal));
        }

        [Fact]
        public void LabIsComputedFromSrgbWithD65()
        {
            ColorConvert.lab red = ColorConvert.rgb2lab(ColorConvert.Color2RGB(System.Drawing.Color.Red));
            // Standard sRGB red under D65 gives these values, to two decimals.
            Assert.Equal(53.24, red.l, 2);
            Assert.Equal(80.09, red.a, 2);
            Assert.Equal(67.20, red.b, 2);
            ColorConvert.lab black = ColorConvert.rgb2lab(ColorConvert.Color2RGB(System.Drawing.Color.Black));
            Assert.Equal(0, black.l, 6);
        }

        [Fact]
        public void LabOutsideSrgbIsClamped()
        {
            ColorConvert.lab outside = new ColorConvert.lab();
            // This colour lies far outside sRGB. Each channel must clamp into 0 to 255, with red
            // at 0 and green at 255.
            outside.l = 90; outside.a = -160; outside.b = 150;
            ColorConvert.rgb rgb = ColorConvert.lab2rgb(outside);
            Assert.All(new[] { rgb.r, rgb.g, rgb.b }, c => Assert.InRange(c, 0, 255));
            Assert.Equal(0, rgb.r, 6);
            Assert.Equal(255, rgb.g, 6);
        }

        [Fact]
        public void HsvAndHslKeepTheirRanges()
        {
            ColorConvert.hsv hsv = ColorConvert.rgb2hsv(ColorConvert.Color2RGB(System.Drawing.Color.FromArgb(0, 0, 255)));
            // Pure blue has hue 240 degrees, while saturation and value are fractions, both 1.
            Assert.Equal(new[] { 240, 1, 1.0 }, new[] { hsv.h, hsv.s, hsv.v });
            // Hue 360 must wrap round to red.
            hsv.h = 360;
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), ColorConvert.RGB2Color(ColorConvert.hsv2rgb(hsv)).ToArgb());
            ColorConvert.hsl gray = ColorConvert.rgb2hsl(ColorConvert.Color2RGB(System.Drawing.Color.Gray));
            // Gray has no saturation and must still convert back to the same gray.
            Assert.Equal(0, gray.s);
            Assert.Equal(System.Drawing.Color.Gray.ToArgb(), ColorConvert.RGB2Color(ColorConvert.hsl2rgb(gray)).ToArgb());
        }

        [Fact]
        public void WebColourIsTheNearestMultipleOf51()
        {
            // Worked example: 250/51 ≈ 4.9 gives 255, 128/51 ≈ 2.51 gives 153, and 25/51 ≈ 0.49
            // gives 0.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 153, 0).ToArgb(),
                ColorConvert.GetWebColor(System.Drawing.Color.FromArgb(250, 128, 25)).ToArgb());
        }

        [Fact]
        public void SetOnTheClipboardKeepsNameLabAndData()
        {
            ColorSet set = new ColorSet();
            ColorDef def = new ColorDef(Orange);
            def.Name = "Orange mit Notiz";
            def.Data["Info"] = new byte[] { 1, 2, 3 };
            // A key with spaces and a non-ASCII letter must survive as it stands.
            def.Data["Schlüssel mit Leerzeichen"] = new byte[] { 32 };
            set.Colors.Add(def);
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, set);
            // The stream is rewound before deserialising, or the read would start at its end.
            stream.Position = 0;
            ColorDef back = ((ColorSet)new BinaryFormatter().Deserialize(stream)).Colors.Single();
            Assert.Equal(def.Name, back.Name);
            Assert.Equal(new[] { def.L, def.a, def.b }, new[] { back.L, back.a, back.b });
            Assert.Equal(new byte[] { 1, 2, 3 }, back.Data["Info"]);
            Assert.Equal(new byte[] { 32 }, back.Data["Schlüssel mit Leerzeichen"]);
        }
    }
}
