// The key pelveRel's table writers (DDWkovart) read from this class and no first-commit file of it declares; its text is the key, as for every other entry.
namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tsg_2536 {
            get {
                return ResourceManager.GetString("_tsg_2536", resourceCulture);
            }
        }
    }
}
