// Keys that DDlistCap reads and no first-commit Resources file declares; their texts are the keys, as for every other entry.
namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// Each getter looks up the key written as the string literal inside it, in the class-wide
        /// resourceCulture; when that is null, ResourceManager uses the current UI culture and
        /// falls back through parent cultures to the neutral resources.
        /// </summary>
        public static string ResourceText253 {
            get {
                return ResourceManager.GetString("ResourceText253", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString returns null when no resource set holds the key, so a caller must allow for
        /// null rather than expect an empty string.
        /// </summary>
        public static string ResourceText2405 {
            get {
                return ResourceManager.GetString("ResourceText2405", resourceCulture);
            }
        }
        
        public static string ResourceText2425 {
            get {
                return ResourceManager.GetString("ResourceText2425", resourceCulture);
            }
        }
        
        public static string ResourceText2426 {
            get {
                return ResourceManager.GetString("ResourceText2426", resourceCulture);
            }
        }
        
        public static string ResourceText2524 {
            get {
                return ResourceManager.GetString("ResourceText2524", resourceCulture);
            }
        }
        
        public static string ResourceText2526 {
            get {
                return ResourceManager.GetString("ResourceText2526", resourceCulture);
            }
        }
        
        public static string ResourceText2545 {
            get {
                return ResourceManager.GetString("ResourceText2545", resourceCulture);
            }
        }
        
        public static string ResourceText2546 {
            get {
                return ResourceManager.GetString("ResourceText2546", resourceCulture);
            }
        }
        
        public static string ResourceText2548 {
            get {
                return ResourceManager.GetString("ResourceText2548", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the ResourceText entries above, this key starts with an underscore; the lookup
        /// uses the string literal, so renaming the property alone would not change what is read.
        /// </summary>
        public static string _twtvstabxxx {
            get {
                return ResourceManager.GetString("_twtvstabxxx", resourceCulture);
            }
        }
    }
}
