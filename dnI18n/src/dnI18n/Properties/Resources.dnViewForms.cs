// Keys that dnView's free forms and input dialogs read from dnI18n.Properties.Resources and that no first-commit
// Resources file declares; each text is its key.
namespace dnI18n.Properties {
    public partial class Resources {
        
        public static string _tmz768ekdiffrgweuebergehen {
            get {
                return ResourceManager.GetString("_tmz768ekdiffrgweuebergehen", resourceCulture);
            }
        }
        
        public static string _twtvemandlaga {
            get {
                return ResourceManager.GetString("_twtvemandlaga", resourceCulture);
            }
        }
        
        public static string _twtvemandlagn {
            get {
                return ResourceManager.GetString("_twtvemandlagn", resourceCulture);
            }
        }
    }
}
