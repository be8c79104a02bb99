// Keys that pelveRel's data layer (and DDfeldPruefen) reads from this class and no first-commit file of it declares; their texts are the keys, as for every other entry.
namespace dnI18n.Properties {
    public partial class Resources {
        
        /// <summary>
        /// Every getter in this part follows one pattern: it passes a string literal equal to its
        /// own property name as the key. Renaming the property without the literal, or the reverse,
        /// makes it ask for an entry under the old name.
        /// </summary>
        public static string _t0503_datei_nicht_vorhanden {
            get {
                // The lookup runs on each read and nothing is cached in the property. Each call
                // asks again with whatever resourceCulture holds at that moment, so a culture
                // change shows on the next read.
                return ResourceManager.GetString("_t0503_datei_nicht_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0551_1_schwerer_fehler {
            get {
                return ResourceManager.GetString("_t0551_1_schwerer_fehler", resourceCulture);
            }
        }
        
        /// <summary>
        /// A misspelt literal still compiles; the mismatch only shows when the getter is first read
        /// at run time.
        /// </summary>
        public static string _t0551_3_protokolldatei_wird_gespeichert {
            get {
                return ResourceManager.GetString("_t0551_3_protokolldatei_wird_gespeichert", resourceCulture);
            }
        }
        
        public static string _tcbpreisliste {
            get {
                return ResourceManager.GetString("_tcbpreisliste", resourceCulture);
            }
        }
        
        public static string _tmz701 {
            get {
                return ResourceManager.GetString("_tmz701", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tmz701, _tmz702 and _tmz703 are three separate entries; each getter looks up only its
        /// own key.
        /// </summary>
        public static string _tmz702 {
            get {
                return ResourceManager.GetString("_tmz702", resourceCulture);
            }
        }
        
        public static string _tmz703 {
            get {
                return ResourceManager.GetString("_tmz703", resourceCulture);
            }
        }
        
        public static string _tmz99 {
            get {
                return ResourceManager.GetString("_tmz99", resourceCulture);
            }
        }
        
        public static string _tmznotizkdloeshen {
            get {
                return ResourceManager.GetString("_tmznotizkdloeshen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _tsg_ entries run in ordinal string order, not numeric order: _tsg_253 comes after
        /// _tsg_2526 and before _tsg_2569 because its third digit 3 lies between 2 and 6. The order
        /// has no effect on lookup.
        /// </summary>
        public static string _tsg_2495 {
            get {
                return ResourceManager.GetString("_tsg_2495", resourceCulture);
            }
        }
        
        public static string _tsg_2524 {
            get {
                return ResourceManager.GetString("_tsg_2524", resourceCulture);
            }
        }
        
        public static string _tsg_2526 {
            get {
                return ResourceManager.GetString("_tsg_2526", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_253 and the table writers' _tsg_2536 are different literals and so different keys,
        /// though one is a prefix of the other.
        /// </summary>
        public static string _tsg_253 {
            get {
                return ResourceManager.GetString("_tsg_253", resourceCulture);
            }
        }
        
        public static string _tsg_2569 {
            get {
                return ResourceManager.GetString("_tsg_2569", resourceCulture);
            }
        }
        
        public static string _tsg_2600 {
            get {
                return ResourceManager.GetString("_tsg_2600", resourceCulture);
            }
        }
        
        public static string _tsg_436 {
            get {
                return ResourceManager.GetString("_tsg_436", resourceCulture);
            }
        }
        
        /// <summary>
        /// _tsg_53 follows _tsg_436 because its first digit 5 is greater than 4, although 53 is the
        /// smaller number. A new key placed by this rule keeps the order.
        /// </summary>
        public static string _tsg_53 {
            get {
                return ResourceManager.GetString("_tsg_53", resourceCulture);
            }
        }
        
        public static string _tsg_531 {
            get {
                return ResourceManager.GetString("_tsg_531", resourceCulture);
            }
        }
        
        public static string _tsg_532 {
            get {
                return ResourceManager.GetString("_tsg_532", resourceCulture);
            }
        }
        
        public static string _tsg_556 {
            get {
                return ResourceManager.GetString("_tsg_556", resourceCulture);
            }
        }
        
        public static string _tsg_560 {
            get {
                return ResourceManager.GetString("_tsg_560", resourceCulture);
            }
        }
        
        public static string _tsg_578 {
            get {
                return ResourceManager.GetString("_tsg_578", resourceCulture);
            }
        }
        
        public static string _tsg_591 {
            get {
                return ResourceManager.GetString("_tsg_591", resourceCulture);
            }
        }
        
        public static string _tsg_592 {
            get {
                return ResourceManager.GetString("_tsg_592", resourceCulture);
            }
        }
        
        public static string _tsg_593 {
            get {
                return ResourceManager.GetString("_tsg_593", resourceCulture);
            }
        }
        
        public static string _tsg_847 {
            get {
                return ResourceManager.GetString("_tsg_847", resourceCulture);
            }
        }
        
        public static string _tsg_939 {
            get {
                return ResourceManager.GetString("_tsg_939", resourceCulture);
            }
        }
        
        /// <summary>
        /// _twtekgsbp and _twtekgsrp differ in only one letter, so copying one getter for the other
        /// needs both the property name and the literal changed.
        /// </summary>
        public static string _twtekgsbp {
            get {
                return ResourceManager.GetString("_twtekgsbp", resourceCulture);
            }
        }
        
        public static string _twtekgsrp {
            get {
                return ResourceManager.GetString("_twtekgsrp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Being static, each property is read on the type, as Resources._twtwemo, with no
        /// instance.
        /// </summary>
        public static string _twtwemo {
            get {
                return ResourceManager.GetString("_twtwemo", resourceCulture);
            }
        }
        
        public static string _twtwvor {
            get {
                return ResourceManager.GetString("_twtwvor", resourceCulture);
            }
        }
        
        public static string _twtzaau {
            get {
                return ResourceManager.GetString("_twtzaau", resourceCulture);
            }
        }
        
        public static string _twtzaei {
            get {
                // Property names must be unique across all parts of this partial class. A key
                // added here must not also be declared in another part, such as the business
                // functions' _tsg_2553, or the class no longer compiles.
                return ResourceManager.GetString("_twtzaei", resourceCulture);
            }
        }
    }
}
