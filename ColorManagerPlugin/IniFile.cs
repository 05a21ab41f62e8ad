/*
 * Keeps key=value pairs in two parallel lists and reads or writes them as a plain text file of
 * 'key=value' lines. The indexer is the single path for adding entries: Load fills the lists
 * through it, and Save walks the keys in insertion order. Both Load and Save report failure by
 * returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ColorManager
{
    public class IniFile
    {
        /// <summary>
        /// _Keys and _Values always have the same length, and the value for _Keys[i] is _Values[i].
        /// </summary>
        List<string> _Keys = new List<string>();
        List<string> _Values = new List<string>();
        string _FileName = "";

        public IniFile()
        {
        }

        public IniFile(string fileName)
        {
            FileName = fileName;
        }

        public IniFile(string fileName, bool load)
        {
            Load(fileName);
        }

        public string this[string key]
        {
            get
            {
                // A missing key reads as an empty string, the same as a key whose value is empty.
                if (!_Keys.Contains(key)) return "";
                return _Values[_Keys.IndexOf(key)];
            }
            set
            {
                // An existing key is updated in place and keeps its position; a new key is
                // appended, so Save writes entries in the order they were first inserted.
                if (_Keys.Contains(key))
                    _Values[_Keys.IndexOf(key)] = value;
                else
                {
                    _Keys.Add(key);
                    _Values.Add(value);
                }
            }
        }

        #region Properties
        public string[] Keys
        {
            get
            {
                return _Keys.ToArray();
            }
        }

        public string[] Values
        {
            get
            {
                return _Values.ToArray();
            }
        }

        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value == null ? "" : value;
            }
        }
        #endregion

        #region Methods
        public bool Save()
        {
            return Save(FileName);
        }

        public bool Save(string fileName)
        {
            try
            {
                // FileName is updated before the checks, so it changes even when the save fails.
                FileName = fileName;

                if (FileName == "") return false;

                if (File.Exists(FileName)) File.Delete(FileName);

                using (StreamWriter sw = new StreamWriter(FileName, false))
                {
                    foreach (string Key in _Keys)
                        sw.WriteLine(Key + "=" + this[Key]);

                    sw.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Load()
        {
            return Load(FileName);
        }

        public bool Load(string fileName)
        {
            try
            {
                FileName = fileName;

                if (FileName == "") return false;

                if (!File.Exists(FileName)) return false;

                _Keys.Clear();
                _Values.Clear();

                using (StreamReader sr = new StreamReader(FileName))
                {
                    // Splitting on \n and trimming each line also strips a trailing \r left by
                    // Windows line endings. Only the first '=' separates key from value, so
                    // 'a=b=c' gives key 'a' and value 'b=c'. Lines without '=' are ignored, and a
                    // repeated key keeps its first position but takes the last value.
                    foreach (string n in sr.ReadToEnd().Split("\n".ToCharArray()))
                    {
                        if (n.IndexOf('=') > -1)
                        {
                            string[] Entry = n.Trim().Split("=".ToCharArray(), 2);
                            if (Entry.Length == 2)
                                this[Entry[0]] = Entry[1];
                        }
                    }
                    sr.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
