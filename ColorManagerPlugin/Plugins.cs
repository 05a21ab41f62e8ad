/*
 * Finds plugin types by loading each .dll in the Plugins folder under the current working
 * directory and sorting its types into five registries, chosen by the interface an instance
 * implements. The work runs in the static constructor, so it happens once, on the first use of any
 * member. Init has an empty body, so calling it just triggers that constructor at a chosen moment.
 * Only the Type is kept, keyed by the plugin's Name, so callers create their own instances later.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace ColorManager
{
    public static class Plugins
    {
        /// <summary>
        /// Each registry maps a plugin's Name to its Type and is filled by the static constructor.
        /// </summary>
        static PluginCollection<string, Type> _Editors = new PluginCollection<string, Type>();
        static PluginCollection<string, Type> _Converter = new PluginCollection<string, Type>();
        static PluginCollection<string, Type> _ColorModels = new PluginCollection<string, Type>();
        static PluginCollection<string, Type> _Extensions = new PluginCollection<string, Type>();
        static PluginCollection<string, Type> _Addons = new PluginCollection<string, Type>();

        

        static Plugins()
        {
            // Pruefe, ob Verzeichnis vorhanden ist
            if (!Directory.Exists(Path.Combine(".\\", "Plugins"))) throw new Exception("Plugin-Verzeichnis nicht vorhanden");

            // Alle Plugins einlesen
            foreach (string filename in Directory.GetFiles(Path.Combine(".\\", "Plugins")))
            {
                // The extension is lowercased before the test, so files ending in .DLL or .Dll are
                // loaded too.
                if (!Path.GetExtension(filename).ToLower().EndsWith(".dll"))
                {
                    continue;
                }

                try
                {
                    // DLL laden
                    Assembly a = Assembly.LoadFrom(filename);

                    // Each type is created through its parameterless constructor only so that its
                    // Name can be read. Types that cannot be created, such as interfaces, abstract
                    // classes or types without that constructor, throw and are skipped by the
                    // empty catch. The outer catch likewise skips files that fail to load or whose
                    // types cannot be listed.
                    foreach (Type type in a.GetTypes())
                    {
                        try
                        {
                            // Pruefe auf Interfaces und fuege Type hinzu
                            object o = Activator.CreateInstance(type);
                            // The checks form an else-if chain, so a type that implements several
                            // plugin interfaces is registered only in the first match, in the
                            // order editor, converter, addon, extension, colour model.
                            if (o is IColorManagerEditor)
                            {
                                IColorManagerEditor obj = o as IColorManagerEditor;
                                Editors[obj.Name] = type;
                            }
                            else
                                if (o is IColorManagerConverter)
                                {
                                    IColorManagerConverter obj = o as IColorManagerConverter;
                                    Converter[obj.Name] = type;
                                }
                                else
                                    if (o is IColorManagerAddon)
                                    {
                                        IColorManagerAddon obj = o as IColorManagerAddon;
                                        Addons[obj.Name] = type;
                                    }
                                    else
                                        if (o is IColorManagerExtension)
                                        {
                                            IColorManagerExtension obj = o as IColorManagerExtension;
                                            Extensions[obj.Name] = type;
                                        }
                                        else
                                            if (o is IColorManagerColorModel)
                                            {
                                               IColorManagerColorModel obj = o as IColorManagerColorModel;
                                               ColorModels[obj.Name] = type;
                                            }
                            // The probe instance is disposed here because only its Type is kept.
                            if (o is IDisposable) ((IDisposable)o).Dispose();
                        }
                        catch{}
                    }
                }
                catch{}
            }

            // Pruefe auf mind. 1: Editor, Converter, Extension, ColorModel

            if (Editors.Count < 1) throw new Exception("Keine Editoren vorhanden");
            // Any of these exceptions makes the static constructor fail, after which every access
            // to Plugins throws TypeInitializationException; Addons is the only category allowed
            // to be empty.
            if (Converter.Count < 1) throw new Exception("Keine Konverter vorhanden");
            if (Extensions.Count < 1) throw new Exception("Keine Extensions vorhanden");
            if (ColorModels.Count < 1) throw new Exception("Keine Farbmodelle vorhanden");
        }

        public static void Init()
        {
            // Initialisiert Klasse
        }

        #region Properties
        public static PluginCollection<string, Type> Editors
        {
            get
            {
                return _Editors;
            }
        }

        public static PluginCollection<string, Type> Converter
        {
            get
            {
                return _Converter;
            }
        }

        public static PluginCollection<string, Type> ColorModels
        {
            get
            {
                return _ColorModels;
            }
        }

        public static PluginCollection<string, Type> Extensions
        {
            get
            {
                return _Extensions;
            }
        }

        public static PluginCollection<string, Type> Addons
        {
            get
            {
                return _Addons;
            }
        }
        #endregion
    }
}
