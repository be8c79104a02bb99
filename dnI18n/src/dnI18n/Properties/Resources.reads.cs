// Keys that pelveRel's reads read from this class and no first-commit file of it declares; their texts are the keys, as for every other entry.
namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _t0537_2_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0537_2_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _tmzfinaauswertungen {
            get {
                return ResourceManager.GetString("_tmzfinaauswertungen", resourceCulture);
            }
        }
        
        public static string _tsg_2413 {
            get {
                return ResourceManager.GetString("_tsg_2413", resourceCulture);
            }
        }
        
        public static string _tsg_954 {
            get {
                return ResourceManager.GetString("_tsg_954", resourceCulture);
            }
        }
        
        public static string _tsg_955 {
            get {
                return ResourceManager.GetString("_tsg_955", resourceCulture);
            }
        }
    }
}
