using System.Collections.Generic;

namespace ColorManager
{
    /// <summary>
    /// Keyed collection of the plugin interfaces. Setting a key adds or replaces its value; reading
    /// a missing key gives the default value (null for reference types) instead of throwing.
    /// </summary>
    public class PluginCollection<TKey, TValue>
    {
        Dictionary<TKey, TValue> _Items = new Dictionary<TKey, TValue>();

        public TValue this[TKey key]
        {
            get
            {
                TValue value;
                _Items.TryGetValue(key, out value);
                return value;
            }
            set
            {
                _Items[key] = value;
            }
        }

        public int Count
        {
            get
            {
                return _Items.Count;
            }
        }

        public ICollection<TKey> Keys
        {
            get
            {
                return _Items.Keys;
            }
        }

        public ICollection<TValue> Values
        {
            get
            {
                return _Items.Values;
            }
        }
    }

    /// <summary>
    /// Die Werte einer Farbe in einem Farbmodell, nach Wertnamen (z.B. color["C"]).
    /// </summary>
    public class ColorManagerColor : PluginCollection<string, string>
    {
    }
}
