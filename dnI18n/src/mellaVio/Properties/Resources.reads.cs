// Keys that pelveRel's reads read from this class and no first-commit file of it declares; their texts are the keys, as for every other entry.
namespace mellaVio.Properties {
    public partial class Resources {
        
        public static string _tsg_176 {
            get {
                return ResourceManager.GetString("_tsg_176", resourceCulture);
            }
        }
        
        public static string _tsg_2104 {
            get {
                return ResourceManager.GetString("_tsg_2104", resourceCulture);
            }
        }
        
        public static string _tsg_312 {
            get {
                return ResourceManager.GetString("_tsg_312", resourceCulture);
            }
        }
        
        public static string _tsg_4096 {
            get {
                return ResourceManager.GetString("_tsg_4096", resourceCulture);
            }
        }
        
        public static string _tsg_66 {
            get {
                return ResourceManager.GetString("_tsg_66", resourceCulture);
            }
        }
    }
}
