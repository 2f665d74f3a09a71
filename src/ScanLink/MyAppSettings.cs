/*
 * Exposes typed, named settings over the config table, and each read falls back to a built-in
 * default and stores it. Default is a single shared instance, loaded from the default config file
 * when the class is first used.
 */
namespace ScanLink {
    using System;
    
    
    internal class MyAppSettings : global::NorleRio.BaseAppSettings {
        
        private static MyAppSettings defaultInstance = new MyAppSettings();
        
        public static MyAppSettings Default {
            get {
                return defaultInstance;
            }
        }

        public string Name {
            get  { return GetKeyDefault("Name", "Northfield Depot"); }
            set { ChangeKey("Name", value);}
        }
        /// <summary>
        /// A stored value that Convert.ToInt32 cannot parse, or that overflows an int, yields 0,
        /// and the bad text stays in the table.
        /// </summary>
        public int Location {
            get {
                int l=0;
				try {
					l = global::System.Convert.ToInt32 (GetKeyDefault("Location", "0"));
				} catch {}
                return l;
            }
            set {
                // Stored as text, since every value is written to and reread from the file as a
                // string.
                ChangeKey("Location", value.ToString());
            }
		}        
        public string ScannerID {
            get  { return GetKeyDefault("ScannerID", "NDEP1"); }
            set { ChangeKey("ScannerID", value);}
        }

        public string URL {
            get {
                return GetKeyDefault("URL", "http://192.168.2.154:8888/wstest/wsTest");
            }
            set {
                ChangeKey("URL", value);
            }
        }
        
        public string Password {
            get  { return GetKeyDefault("Password", "<password>"); }
            set { ChangeKey("Password", value);}
        }
        
        public string Language {
            get  { return GetKeyDefault("Language", "en"); }
            set { ChangeKey("Language", value);}
        }

        public MyAppSettings()
        {
        }

        public MyAppSettings(string path) : base(path)
        {
        }
    }
}
