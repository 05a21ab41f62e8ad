/*
 * Holds a named colour as CIE L*a*b* doubles and converts it to and from System.Drawing.Color
 * through ColorConvert on each access. It also carries a string-keyed bag of byte arrays for
 * plugins. GetObjectData writes the colour, the name and the bag, and the protected constructor,
 * which the serialiser calls, reads them back. The bag is flattened into one text field, with each
 * key and each value Base64-encoded.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;

namespace ColorManager
{
    [Serializable]
    public class ColorDef : IColorManagerDef, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// These three values are the only colour state; Color and Lab are both computed from them,
        /// so nothing else needs updating when they change.
        /// </summary>
        double _L, _a, _b;
        string _Name = "Farbe";
        /// <summary>
        /// Initialised here so that the deserialisation constructor, whose body runs after field
        /// initialisers, can fill the bag through Data.
        /// </summary>
        PluginCollection<string, byte[]> _Data = new PluginCollection<string, byte[]>();

        public ColorDef(System.Drawing.Color color)
        {
            Color = color;
        }

        public ColorDef(ColorConvert.lab lab)
        {
            Lab = lab;
        }

        protected ColorDef(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Name = info.GetString("Name");
            L = info.GetDouble("L");
            a = info.GetDouble("a");
            b = info.GetDouble("b");
            // Reverses GetObjectData, where each line is 'key value' in Base64. A trailing newline
            // leaves an empty last element, which the length check skips. Base64 output never
            // contains spaces or newlines, so splitting on the first space is unambiguous.
            foreach (string s in info.GetString("Data").Split("\n".ToCharArray()))
            {
                string[] Daten = s.Trim().Split(" ".ToCharArray(), 2);
                if (Daten.Length == 2)
                    Data[System.Text.Encoding.Default.GetString(Convert.FromBase64String(Daten[0]))] = Convert.FromBase64String(Daten[1]);
            }
        }

        #region IColorManagerDef Member

        public System.Drawing.Color Color
        {
            get
            {
                ColorConvert.lab lab = new ColorConvert.lab();
                lab.l = L; lab.a = a; lab.b = b;
                return ColorConvert.RGB2Color(ColorConvert.lab2rgb(lab));
            }
            set
            {
                // Only the R, G and B bytes are read; the alpha channel of the assigned Color is
                // not kept.
                ColorConvert.rgb rgb = new ColorConvert.rgb();
                rgb.r = value.R; rgb.g = value.G; rgb.b = value.B;
                ColorConvert.lab lab = ColorConvert.rgb2lab(rgb);
                L = lab.l; a = lab.a; b = lab.b;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                _Name = value == null ? "" : value;
            }
        }

        public double L 
        {
            get
            {
                return _L;
            }
            set
            {
                _L = value;
            }
        }

        public double a
        {
            get
            {
                return _a;
            }
            set
            {
                _a = value;
            }
        }

        public double b
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }

        /// <summary>
        /// Returns a new object each time; changing the returned value does not change this
        /// colour, assign it back through the setter.
        /// </summary>
        public ColorConvert.lab Lab
        {
            get
            {
                ColorConvert.lab _lab = new ColorConvert.lab();
                _lab.l = L; _lab.a = a; _lab.b = b;
                return _lab;
            }
            set
            {
                L = value.l; a = value.a; b = value.b;
            }
        }

        #endregion

        #region ISerializable Member

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Name", Name);
            info.AddValue("L", L); info.AddValue("a", a); info.AddValue("b", b);

            StringBuilder sb = new StringBuilder();
            // Keys are turned into bytes with Encoding.Default, so the constructor decodes them
            // with whatever default encoding is in effect when it runs.
            foreach (string key in Data.Keys)
            {
                sb.Append(Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(key)) + " " + Convert.ToBase64String(Data[key]) + "\n");
            }
            info.AddValue("Data", sb.ToString());
        }
        #endregion

        #region IColorManagerPluginable Member

        public PluginCollection<string, byte[]> Data
        {
            get
            {
                return _Data;
            }
            set
            { 
                _Data = value; 
            }
        }
        #endregion
    }
}
