// Keys that pelveRel's business functions (BfBasis, BfEk) read from this class and no first-commit file of it declares; their texts are the keys, as for every other entry.
namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_2553 {
            get {
                return ResourceManager.GetString("_tsg_2553", resourceCulture);
            }
        }
        
        public static string _tsg_2583 {
            get {
                return ResourceManager.GetString("_tsg_2583", resourceCulture);
            }
        }
    }
}
