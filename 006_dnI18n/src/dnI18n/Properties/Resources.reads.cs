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
        
        public static string _tsg_2394 {
            get {
                return ResourceManager.GetString("_tsg_2394", resourceCulture);
            }
        }
        
        public static string _tsg_2413 {
            get {
                return ResourceManager.GetString("_tsg_2413", resourceCulture);
            }
        }
        
        public static string _tsg_243 {
            get {
                return ResourceManager.GetString("_tsg_243", resourceCulture);
            }
        }
        
        public static string _tsg_47 {
            get {
                return ResourceManager.GetString("_tsg_47", resourceCulture);
            }
        }
        
        public static string _tsg_517 {
            get {
                return ResourceManager.GetString("_tsg_517", resourceCulture);
            }
        }
        
        public static string _tsg_535 {
            get {
                return ResourceManager.GetString("_tsg_535", resourceCulture);
            }
        }
        
        public static string _tsg_544 {
            get {
                return ResourceManager.GetString("_tsg_544", resourceCulture);
            }
        }
        
        public static string _tsg_563 {
            get {
                return ResourceManager.GetString("_tsg_563", resourceCulture);
            }
        }
        
        public static string _tsg_602 {
            get {
                return ResourceManager.GetString("_tsg_602", resourceCulture);
            }
        }
        
        public static string _tsg_872 {
            get {
                return ResourceManager.GetString("_tsg_872", resourceCulture);
            }
        }
        
        public static string _tsg_94 {
            get {
                return ResourceManager.GetString("_tsg_94", resourceCulture);
            }
        }
        
        public static string _tsg_95 {
            get {
                return ResourceManager.GetString("_tsg_95", resourceCulture);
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
        
        public static string _twtvertretung {
            get {
                return ResourceManager.GetString("_twtvertretung", resourceCulture);
            }
        }
    }
}
