/*
 * Loads key/value string pairs from an XML config file into a Hashtable at construction, lets
 * callers read, default and change them in memory, and writes the whole table back to the same
 * file with Save. Reads go through GetKeyDefault, which also stores any default it returns, so a
 * later Save persists defaults for every key that was read.
 */
using System.Reflection;
using System.Xml;
using System.IO;
using System.Collections;

namespace NorleRio
{
    public abstract class BaseAppSettings
    {
        private Hashtable _list = new Hashtable();
        private string _filePath = "";

        public BaseAppSettings()
        {
            ReadConfig(null);
        }

        public BaseAppSettings(string path)
        {
            ReadConfig(path);
        }

        /// <summary>
        /// With a path argument, the default file's name is appended directly to it, so the path
        /// must end with a directory separator: "\Data\" plus "App.exe.config" gives
        /// "\Data\App.exe.config". The chosen path is kept for Save even when the file does not
        /// exist, and in that case the table stays empty.
        /// </summary>
        private void ReadConfig(string filePath)
        {
            // The default file is the local path of the assembly's CodeBase with ".config" appended.
            string myFile = new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath + ".config";

            if (filePath == null)
            {
                filePath = myFile;
            }
            else
            {
                filePath += System.IO.Path.GetFileName(myFile);
            }
            _filePath = filePath;

            _list.Clear();
            if (System.IO.File.Exists(filePath))
            {
                XmlTextReader t = new XmlTextReader(filePath);
                t.XmlResolver = null;
                try
                {
                    while (t.Read())
                    {
                        // Every element named add is taken, at any depth. A later duplicate key
                        // overwrites the earlier value, and an add element without a key attribute
                        // makes the Hashtable indexer throw.
                        if (t.NodeType == XmlNodeType.Element && t.Name == "add")
                        {
                            _list[t.GetAttribute("key")] = t.GetAttribute("value");
                        }
                    }
                }
                finally
                {
                    t.Close();
                }
            }
        }

        public void ChangeKey(string key, object value)
        {
            _list[key] = value;
        }

        /// <summary>
        /// A missing key and a key stored with a null value both count as absent. Either way the
        /// default is written into the table before it is returned.
        /// </summary>
        public string GetKeyDefault(string key, string defValue)
        {
            object v = _list[key];
            if (v == null)
            {
                ChangeKey(key, defValue);
                return defValue;
            }
            else
            {
                return v.ToString();
            }
        }

        public string GetKey(string key)
        {
            return GetKeyDefault(key, "");
        }

        public void Save()
        {
            // CreateText replaces the whole file. Entries come out in Hashtable order, not the
            // order they were read or added, with XML's special characters escaped.
            using (StreamWriter fConfigStream = File.CreateText(_filePath))
            {
                fConfigStream.WriteLine("<configuration>");
                fConfigStream.WriteLine("\t<appSettings>");
                foreach (DictionaryEntry k in _list)
                {
                    fConfigStream.WriteLine("{0}\t<add key=\"{1}\" value=\"{2}\" />", "\t", System.Security.SecurityElement.Escape(k.Key.ToString()), System.Security.SecurityElement.Escape(System.Convert.ToString(k.Value)));
                }
                fConfigStream.WriteLine("\t</appSettings>");
                fConfigStream.WriteLine("</configuration>");
                fConfigStream.Close();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                return GetKeyDefault(propertyName, "");
            }
            set
            {
                ChangeKey(propertyName, value);
            }
        }

    }

}
