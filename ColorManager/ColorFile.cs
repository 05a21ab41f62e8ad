/*
 * Holds a list of named color sets and writes them to, or reads them from, one compressed text
 * file. Save flattens every set into Set, SetColor, SetColorLab and SetColorData lines, encodes
 * the text with the system default encoding and hands the bytes to LZO. Load reverses this and
 * rebuilds the list line by line. Both raise the Status event as they go, so a caller can show
 * progress. FileName is shared state: each overload taking a name stores it, and the parameterless
 * Save and Load reuse it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace ColorManager
{
    /// <summary>
    /// Beschreibt eine Colormanager-Datei
    /// </summary>
    public class ColorFile
    {
        /// <summary>
        /// Receives the number of steps and the current step, counted from 1; Save and Load each
        /// define what a step is.
        /// </summary>
        public delegate void StatusDelegate(int total, int current);

        /// <summary>
        /// Sets, die in der .col-Datei enthalten sind
        /// </summary>
        private List<ColorSet> _ColorSets = new List<ColorSet>();

        /// <summary>
        /// Der Name der .col-Datei
        /// </summary>
        private string _FileName = "";

        /// <summary>
        /// Verwendeter Kompressions-Algorithmus
        /// </summary>
        private LZO Compressor = new LZO();

        /// <summary>
        /// Liefert Sets zurück, die in der .col-Datei enthalten sind.
        /// </summary>
        public List<ColorSet> ColorSets
        {
            get { return _ColorSets; }
        }

        /// <summary>
        /// Der Name der .col-Datei
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            // Null is stored as an empty string, so the empty-name checks in Save and Load also
            // reject null.
            set { _FileName = (value == null) ? "" : value; }
        }
        /// <summary>
        /// Exportiert alle Farbsets als .col-Datei.
        /// </summary>
        public void Save()
        {
            Save(FileName);
        }

        /// <summary>
        /// Exportiert eine .col-Datei.
        /// </summary>
        /// <param name="fileName">Zu exportierende .col-Datei.</param>
        public void Save(string fileName)
        {
            FileName = fileName;
            if (FileName == "") {
                throw (new Exception("Es muss ein Dateiname angegeben werden!"));
            }
            // FileMode.CreateNew below throws if the file already exists, so any old file has to
            // be removed first.
            if (File.Exists(FileName)) {
                File.Delete(FileName);
            }
            int current = 0;
            int total = 0;
            // The total is the number of colors over all sets; with two sets of 3 and 2 colors,
            // Status reports current 1 to 5 against a total of 5.
            foreach (ColorSet set in ColorSets) {
                total += set.Colors.Count;
            }
            // Unkomprimierten Daten vorbereiten.
            StringBuilder FileContent = new StringBuilder();
            for (int i = 0; i < ColorSets.Count; i++) {
                // Names are written raw after the '=', so a name containing a line break would be
                // read back as an extra line.
                FileContent.Append("Set=" + ColorSets[i].Name + "\n");
                for (int j = 0; j < ColorSets[i].Colors.Count; j++) {
                    current++;
                    OnStatus(total, current);
                    FileContent.Append("SetColor=" + ColorSets[i].Colors[j].Name + "\n");
                    // The invariant culture writes a point as decimal separator on every machine;
                    // Load also reads files written with the current culture's separator.
                    FileContent.Append("SetColorLab=" + ColorSets[i].Colors[j].L.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";" + ColorSets[i].Colors[j].a.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";" + ColorSets[i].Colors[j].b.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\n");
                    StringBuilder SetColorData = new StringBuilder();
                    foreach (string k in ColorSets[i].Colors[j].Data.Keys) {
                        // Each entry becomes "key value;" with both parts in Base64, which never
                        // contains a space or ';', so Load can split on these characters. Keys
                        // pass through the default encoding, matching the decoding in Load.
                        SetColorData.Append(Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(k)) + " ");
                        SetColorData.Append(Convert.ToBase64String(ColorSets[i].Colors[j].Data[k]) + ";");
                    }
                    FileContent.Append("SetColorData=" + SetColorData.ToString() + "\n");
                }
            }
            // Unkomprimierten Daten zum Schreiben verwenden.
            using (FileStream stream = new FileStream(FileName, FileMode.CreateNew, FileAccess.Write)) {
                new LZO().CompressData(stream, System.Text.Encoding.Default.GetBytes(FileContent.ToString()));
                stream.Close();
            }
        }

        /// <summary>
        /// Importiert alle Farbsets aus einer .col-Datei.
        /// </summary>
        public void Load()
        {
            Load(FileName);
        }

        /// <summary>
        /// Importiert alle Farbsets aus einer .col-Datei.
        /// </summary>
        /// <param name="fileName">Zu ladende .col-Datei.</param>
        public void Load(string fileName)
        {
            FileName = fileName;
            if (FileName == "") {
                throw (new Exception("Es muss ein Dateiname angegeben werden!"));
            }
            if (!File.Exists(FileName)) {
                throw (new Exception("Die Datei \"" + FileName + "\" wurde nicht gefunden!"));
            }
            using (FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read)) {
                // The list is emptied only after the file has been opened, so a file that cannot
                // be opened leaves the current sets unchanged.
                ColorSets.Clear();
                
                string[] FileContent = System.Text.Encoding.Default.GetString(new LZO().DecompressData(stream)).Split("\n".ToCharArray());
                stream.Close();
                int current = 0;
                foreach (string tmpString in FileContent) {
                    current++;
                    // Here a step is one text line, blank lines included, so the total is the line
                    // count rather than the color count.
                    OnStatus(FileContent.Length, current);
                    if (tmpString.IndexOf('=') > -1) {
                        // Splitting into at most two parts keeps any further '=' in the value, and
                        // Trim drops the '\r' left by Windows line ends.
                        string[] Line = tmpString.Trim().Split("=".ToCharArray(), 2);
                        if (Line.Length == 2) {
                            // Every line attaches to the last set and color added, so a SetColor
                            // line needs a Set line before it, and Lab and data lines need a
                            // SetColor line before them.
                            if (Line[0] == "Set") {
                                ColorSets.Add(new ColorSet());
                                ColorSets[ColorSets.Count - 1].Name = Line[1];
                            } else if (Line[0] == "SetColor") {
                                ColorSets[ColorSets.Count - 1].Colors.Add(new ColorDef(Color.White));
                                ColorSets[ColorSets.Count - 1].Colors[ColorSets[ColorSets.Count - 1].Colors.Count - 1].Name = Line[1];
                            } else if (Line[0] == "SetColorLab") {
                                string[] Color = Line[1].Split(";".ToCharArray(), 3);
                                if (Color.Length == 3) {
                                    // A Lab line with no color to attach to throws on the index
                                    // and is skipped by the empty catch; ParseDouble itself does
                                    // not throw.
                                    try {
                                        ColorSets[ColorSets.Count - 1].Colors[ColorSets[ColorSets.Count - 1].Colors.Count - 1].L = ParseDouble(Color[0]);
                                        ColorSets[ColorSets.Count - 1].Colors[ColorSets[ColorSets.Count - 1].Colors.Count - 1].a = ParseDouble(Color[1]);
                                        ColorSets[ColorSets.Count - 1].Colors[ColorSets[ColorSets.Count - 1].Colors.Count - 1].b = ParseDouble(Color[2]);
                                    }
                                    catch { }
                                }
                            } else if (Line[0] == "SetColorData") {
                                // The trailing ';' written by Save leaves an empty last entry,
                                // which fails the length check below and is skipped.
                                string[] Pixels = Line[1].Split(";".ToCharArray());
                                foreach (string Pixel in Pixels) {
                                    string[] PixelValues = Pixel.Trim().Split(" ".ToCharArray(), 2);
                                    if (PixelValues.Length == 2) {
                                        // A repeated key overwrites the earlier value instead of
                                        // throwing.
                                        ColorSets[ColorSets.Count - 1].Colors[ColorSets[ColorSets.Count - 1].Colors.Count - 1].Data[System.Text.Encoding.Default.GetString(Convert.FromBase64String(PixelValues[0]))] = Convert.FromBase64String(PixelValues[1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries the invariant culture first, then the current culture, and returns 0 if both fail.
        /// Example: "12.5" parses at once to 12.5; "12,5" fails the first parse because the Float
        /// style allows no group separator, and on a machine that uses a comma as decimal separator
        /// the second parse yields 12.5.
        /// </summary>
        private double ParseDouble(string text)
        {
            double result = 0;
            if (!Double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result))
                Double.TryParse(text, out result);
            return result;
        }

        public event StatusDelegate Status;

        private void OnStatus(int total, int current)
        {
            // With no subscribers the event is null, so it is checked before being raised.
            if (Status != null) {
                Status(total, current);
            }
        }
    }
}
