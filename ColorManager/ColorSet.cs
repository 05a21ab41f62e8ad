/*
 * A named, serializable list of ColorDef entries that can also be used through IColorManagerSet.
 * Serialization is custom: GetObjectData stores the name under "Name" and turns each color into
 * its own SOAP byte array under "Colors". The protected constructor reverses this in list order.
 * The interface view of Colors returns a new list, so adding to or removing from it leaves the set
 * itself unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;

namespace ColorManager {

    [Serializable()]
    public class ColorSet : IColorManagerSet, ISerializable {
        private List<ColorDef> _Colors = new List<ColorDef>();
        private string _Name = "Farbset";

        public ColorSet() { }

        /// <summary>
        /// Deserialization constructor; every element of "Colors" must be a byte array written by
        /// GetObjectData, or the foreach cast throws.
        /// </summary>
        protected ColorSet(SerializationInfo info, StreamingContext context)
        {
            Name = info.GetString("Name");
            object[] cols = (object[])info.GetValue("Colors", typeof(object[]));
            foreach (byte[] o in cols)
            {
                var ms = new System.IO.MemoryStream(o);
                Colors.Add((ColorDef)new SoapFormatter().Deserialize(ms));
            }
        }

        public List<ColorDef> Colors {
            get { return _Colors; }
        }

        public string Name {
            get {
                return _Name;
            }
            set {
                // Null becomes an empty string, so Name never returns null.
                _Name = value == null ? "" : value;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("Name", Name);
            // Three colors give an object array of three byte arrays, each holding one
            // SOAP-serialized ColorDef.
            object[] _cols = new object[Colors.Count];
            for (int i = 0; i < Colors.Count; i++)
            {
                var ms = new System.IO.MemoryStream();
                new SoapFormatter().Serialize(ms, Colors[i]);
                _cols[i] = ms.ToArray();
            }
            info.AddValue("Colors", _cols);
        }


        #region IColorManagerSet Members

        List<IColorManagerDef> IColorManagerSet.Colors
        {
            get {
                var list = new List<IColorManagerDef>();
                // Only the list is copied; the ColorDef objects are shared with Colors.
                foreach (IColorManagerDef def in Colors) list.Add(def);
                return list;
            }
        }

        string IColorManagerSet.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        #endregion
    }
}
