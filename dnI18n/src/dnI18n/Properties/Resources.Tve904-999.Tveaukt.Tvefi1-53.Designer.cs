#pragma warning disable 1591

namespace dnI18n.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string _tve_904 {
            get {
                return ResourceManager.GetString("_tve_904", resourceCulture);
            }
        }

        public static string _tve_905 {
            get {
                return ResourceManager.GetString("_tve_905", resourceCulture);
            }
        }

        public static string _tve_906 {
            get {
                return ResourceManager.GetString("_tve_906", resourceCulture);
            }
        }

        public static string _tve_907 {
            get {
                return ResourceManager.GetString("_tve_907", resourceCulture);
            }
        }

        public static string _tve_908 {
            get {
                return ResourceManager.GetString("_tve_908", resourceCulture);
            }
        }

        public static string _tve_909 {
            get {
                return ResourceManager.GetString("_tve_909", resourceCulture);
            }
        }

        public static string _tve_91 {
            get {
                return ResourceManager.GetString("_tve_91", resourceCulture);
            }
        }

        public static string _tve_910 {
            get {
                return ResourceManager.GetString("_tve_910", resourceCulture);
            }
        }

        public static string _tve_911 {
            get {
                return ResourceManager.GetString("_tve_911", resourceCulture);
            }
        }

        public static string _tve_912 {
            get {
                return ResourceManager.GetString("_tve_912", resourceCulture);
            }
        }

        public static string _tve_913 {
            get {
                return ResourceManager.GetString("_tve_913", resourceCulture);
            }
        }

        public static string _tve_914 {
            get {
                return ResourceManager.GetString("_tve_914", resourceCulture);
            }
        }

        public static string _tve_915 {
            get {
                return ResourceManager.GetString("_tve_915", resourceCulture);
            }
        }

        public static string _tve_916 {
            get {
                return ResourceManager.GetString("_tve_916", resourceCulture);
            }
        }

        public static string _tve_917 {
            get {
                return ResourceManager.GetString("_tve_917", resourceCulture);
            }
        }

        public static string _tve_918 {
            get {
                return ResourceManager.GetString("_tve_918", resourceCulture);
            }
        }

        public static string _tve_92 {
            get {
                return ResourceManager.GetString("_tve_92", resourceCulture);
            }
        }

        public static string _tve_920 {
            get {
                return ResourceManager.GetString("_tve_920", resourceCulture);
            }
        }

        public static string _tve_921 {
            get {
                return ResourceManager.GetString("_tve_921", resourceCulture);
            }
        }

        public static string _tve_922 {
            get {
                return ResourceManager.GetString("_tve_922", resourceCulture);
            }
        }

        public static string _tve_923 {
            get {
                return ResourceManager.GetString("_tve_923", resourceCulture);
            }
        }

        public static string _tve_924 {
            get {
                return ResourceManager.GetString("_tve_924", resourceCulture);
            }
        }

        public static string _tve_925 {
            get {
                return ResourceManager.GetString("_tve_925", resourceCulture);
            }
        }

        public static string _tve_926 {
            get {
                return ResourceManager.GetString("_tve_926", resourceCulture);
            }
        }

        public static string _tve_927 {
            get {
                return ResourceManager.GetString("_tve_927", resourceCulture);
            }
        }

        public static string _tve_928 {
            get {
                return ResourceManager.GetString("_tve_928", resourceCulture);
            }
        }

        public static string _tve_929 {
            get {
                return ResourceManager.GetString("_tve_929", resourceCulture);
            }
        }

        public static string _tve_93 {
            get {
                return ResourceManager.GetString("_tve_93", resourceCulture);
            }
        }

        public static string _tve_930 {
            get {
                return ResourceManager.GetString("_tve_930", resourceCulture);
            }
        }

        public static string _tve_931 {
            get {
                return ResourceManager.GetString("_tve_931", resourceCulture);
            }
        }

        public static string _tve_932 {
            get {
                return ResourceManager.GetString("_tve_932", resourceCulture);
            }
        }

        public static string _tve_933 {
            get {
                return ResourceManager.GetString("_tve_933", resourceCulture);
            }
        }

        public static string _tve_934 {
            get {
                return ResourceManager.GetString("_tve_934", resourceCulture);
            }
        }

        public static string _tve_935 {
            get {
                return ResourceManager.GetString("_tve_935", resourceCulture);
            }
        }

        public static string _tve_936 {
            get {
                return ResourceManager.GetString("_tve_936", resourceCulture);
            }
        }

        public static string _tve_937 {
            get {
                return ResourceManager.GetString("_tve_937", resourceCulture);
            }
        }

        public static string _tve_938 {
            get {
                return ResourceManager.GetString("_tve_938", resourceCulture);
            }
        }

        public static string _tve_939 {
            get {
                return ResourceManager.GetString("_tve_939", resourceCulture);
            }
        }

        public static string _tve_94 {
            get {
                return ResourceManager.GetString("_tve_94", resourceCulture);
            }
        }

        public static string _tve_940 {
            get {
                return ResourceManager.GetString("_tve_940", resourceCulture);
            }
        }

        public static string _tve_941 {
            get {
                return ResourceManager.GetString("_tve_941", resourceCulture);
            }
        }

        public static string _tve_942 {
            get {
                return ResourceManager.GetString("_tve_942", resourceCulture);
            }
        }

        public static string _tve_943 {
            get {
                return ResourceManager.GetString("_tve_943", resourceCulture);
            }
        }

        public static string _tve_944 {
            get {
                return ResourceManager.GetString("_tve_944", resourceCulture);
            }
        }

        public static string _tve_945 {
            get {
                return ResourceManager.GetString("_tve_945", resourceCulture);
            }
        }

        public static string _tve_946 {
            get {
                return ResourceManager.GetString("_tve_946", resourceCulture);
            }
        }

        public static string _tve_947 {
            get {
                return ResourceManager.GetString("_tve_947", resourceCulture);
            }
        }

        public static string _tve_948 {
            get {
                return ResourceManager.GetString("_tve_948", resourceCulture);
            }
        }

        public static string _tve_949 {
            get {
                return ResourceManager.GetString("_tve_949", resourceCulture);
            }
        }

        public static string _tve_95 {
            get {
                return ResourceManager.GetString("_tve_95", resourceCulture);
            }
        }

        public static string _tve_950 {
            get {
                return ResourceManager.GetString("_tve_950", resourceCulture);
            }
        }

        public static string _tve_951 {
            get {
                return ResourceManager.GetString("_tve_951", resourceCulture);
            }
        }

        public static string _tve_952 {
            get {
                return ResourceManager.GetString("_tve_952", resourceCulture);
            }
        }

        public static string _tve_953 {
            get {
                return ResourceManager.GetString("_tve_953", resourceCulture);
            }
        }

        public static string _tve_954 {
            get {
                return ResourceManager.GetString("_tve_954", resourceCulture);
            }
        }

        public static string _tve_955 {
            get {
                return ResourceManager.GetString("_tve_955", resourceCulture);
            }
        }

        public static string _tve_956 {
            get {
                return ResourceManager.GetString("_tve_956", resourceCulture);
            }
        }

        public static string _tve_957 {
            get {
                return ResourceManager.GetString("_tve_957", resourceCulture);
            }
        }

        public static string _tve_958 {
            get {
                return ResourceManager.GetString("_tve_958", resourceCulture);
            }
        }

        public static string _tve_959 {
            get {
                return ResourceManager.GetString("_tve_959", resourceCulture);
            }
        }

        public static string _tve_96 {
            get {
                return ResourceManager.GetString("_tve_96", resourceCulture);
            }
        }

        public static string _tve_960 {
            get {
                return ResourceManager.GetString("_tve_960", resourceCulture);
            }
        }

        public static string _tve_961 {
            get {
                return ResourceManager.GetString("_tve_961", resourceCulture);
            }
        }

        public static string _tve_962 {
            get {
                return ResourceManager.GetString("_tve_962", resourceCulture);
            }
        }

        public static string _tve_963 {
            get {
                return ResourceManager.GetString("_tve_963", resourceCulture);
            }
        }

        public static string _tve_964 {
            get {
                return ResourceManager.GetString("_tve_964", resourceCulture);
            }
        }

        public static string _tve_965 {
            get {
                return ResourceManager.GetString("_tve_965", resourceCulture);
            }
        }

        public static string _tve_966 {
            get {
                return ResourceManager.GetString("_tve_966", resourceCulture);
            }
        }

        public static string _tve_967 {
            get {
                return ResourceManager.GetString("_tve_967", resourceCulture);
            }
        }

        public static string _tve_97 {
            get {
                return ResourceManager.GetString("_tve_97", resourceCulture);
            }
        }

        public static string _tve_979 {
            get {
                return ResourceManager.GetString("_tve_979", resourceCulture);
            }
        }

        public static string _tve_98 {
            get {
                return ResourceManager.GetString("_tve_98", resourceCulture);
            }
        }

        public static string _tve_980 {
            get {
                return ResourceManager.GetString("_tve_980", resourceCulture);
            }
        }

        public static string _tve_981 {
            get {
                return ResourceManager.GetString("_tve_981", resourceCulture);
            }
        }

        public static string _tve_982 {
            get {
                return ResourceManager.GetString("_tve_982", resourceCulture);
            }
        }

        public static string _tve_983 {
            get {
                return ResourceManager.GetString("_tve_983", resourceCulture);
            }
        }

        public static string _tve_984 {
            get {
                return ResourceManager.GetString("_tve_984", resourceCulture);
            }
        }

        public static string _tve_985 {
            get {
                return ResourceManager.GetString("_tve_985", resourceCulture);
            }
        }

        public static string _tve_986 {
            get {
                return ResourceManager.GetString("_tve_986", resourceCulture);
            }
        }

        public static string _tve_987 {
            get {
                return ResourceManager.GetString("_tve_987", resourceCulture);
            }
        }

        public static string _tve_988 {
            get {
                return ResourceManager.GetString("_tve_988", resourceCulture);
            }
        }

        public static string _tve_989 {
            get {
                return ResourceManager.GetString("_tve_989", resourceCulture);
            }
        }

        public static string _tve_99 {
            get {
                return ResourceManager.GetString("_tve_99", resourceCulture);
            }
        }

        public static string _tve_990 {
            get {
                return ResourceManager.GetString("_tve_990", resourceCulture);
            }
        }

        public static string _tve_991 {
            get {
                return ResourceManager.GetString("_tve_991", resourceCulture);
            }
        }

        public static string _tve_992 {
            get {
                return ResourceManager.GetString("_tve_992", resourceCulture);
            }
        }

        public static string _tve_993 {
            get {
                return ResourceManager.GetString("_tve_993", resourceCulture);
            }
        }

        public static string _tve_994 {
            get {
                return ResourceManager.GetString("_tve_994", resourceCulture);
            }
        }

        public static string _tve_995 {
            get {
                return ResourceManager.GetString("_tve_995", resourceCulture);
            }
        }

        public static string _tve_996 {
            get {
                return ResourceManager.GetString("_tve_996", resourceCulture);
            }
        }

        public static string _tve_997 {
            get {
                return ResourceManager.GetString("_tve_997", resourceCulture);
            }
        }

        public static string _tve_998 {
            get {
                return ResourceManager.GetString("_tve_998", resourceCulture);
            }
        }

        public static string _tve_999 {
            get {
                return ResourceManager.GetString("_tve_999", resourceCulture);
            }
        }

        public static string _tveaukt_10 {
            get {
                return ResourceManager.GetString("_tveaukt_10", resourceCulture);
            }
        }

        public static string _tveaukt_100 {
            get {
                return ResourceManager.GetString("_tveaukt_100", resourceCulture);
            }
        }

        public static string _tveaukt_101 {
            get {
                return ResourceManager.GetString("_tveaukt_101", resourceCulture);
            }
        }

        public static string _tveaukt_102 {
            get {
                return ResourceManager.GetString("_tveaukt_102", resourceCulture);
            }
        }

        public static string _tveaukt_103 {
            get {
                return ResourceManager.GetString("_tveaukt_103", resourceCulture);
            }
        }

        public static string _tveaukt_104 {
            get {
                return ResourceManager.GetString("_tveaukt_104", resourceCulture);
            }
        }

        public static string _tveaukt_105 {
            get {
                return ResourceManager.GetString("_tveaukt_105", resourceCulture);
            }
        }

        public static string _tveaukt_106 {
            get {
                return ResourceManager.GetString("_tveaukt_106", resourceCulture);
            }
        }

        public static string _tveaukt_107 {
            get {
                return ResourceManager.GetString("_tveaukt_107", resourceCulture);
            }
        }

        public static string _tveaukt_108 {
            get {
                return ResourceManager.GetString("_tveaukt_108", resourceCulture);
            }
        }

        public static string _tveaukt_109 {
            get {
                return ResourceManager.GetString("_tveaukt_109", resourceCulture);
            }
        }

        public static string _tveaukt_11 {
            get {
                return ResourceManager.GetString("_tveaukt_11", resourceCulture);
            }
        }

        public static string _tveaukt_14 {
            get {
                return ResourceManager.GetString("_tveaukt_14", resourceCulture);
            }
        }

        public static string _tveaukt_16 {
            get {
                return ResourceManager.GetString("_tveaukt_16", resourceCulture);
            }
        }

        public static string _tveaukt_17 {
            get {
                return ResourceManager.GetString("_tveaukt_17", resourceCulture);
            }
        }

        public static string _tveaukt_18 {
            get {
                return ResourceManager.GetString("_tveaukt_18", resourceCulture);
            }
        }

        public static string _tveaukt_19 {
            get {
                return ResourceManager.GetString("_tveaukt_19", resourceCulture);
            }
        }

        public static string _tveaukt_21 {
            get {
                return ResourceManager.GetString("_tveaukt_21", resourceCulture);
            }
        }

        public static string _tveaukt_22 {
            get {
                return ResourceManager.GetString("_tveaukt_22", resourceCulture);
            }
        }

        public static string _tveaukt_23 {
            get {
                return ResourceManager.GetString("_tveaukt_23", resourceCulture);
            }
        }

        public static string _tveaukt_24 {
            get {
                return ResourceManager.GetString("_tveaukt_24", resourceCulture);
            }
        }

        public static string _tveaukt_25 {
            get {
                return ResourceManager.GetString("_tveaukt_25", resourceCulture);
            }
        }

        public static string _tveaukt_26 {
            get {
                return ResourceManager.GetString("_tveaukt_26", resourceCulture);
            }
        }

        public static string _tveaukt_27 {
            get {
                return ResourceManager.GetString("_tveaukt_27", resourceCulture);
            }
        }

        public static string _tveaukt_28 {
            get {
                return ResourceManager.GetString("_tveaukt_28", resourceCulture);
            }
        }

        public static string _tveaukt_29 {
            get {
                return ResourceManager.GetString("_tveaukt_29", resourceCulture);
            }
        }

        public static string _tveaukt_30 {
            get {
                return ResourceManager.GetString("_tveaukt_30", resourceCulture);
            }
        }

        public static string _tveaukt_31 {
            get {
                return ResourceManager.GetString("_tveaukt_31", resourceCulture);
            }
        }

        public static string _tveaukt_32 {
            get {
                return ResourceManager.GetString("_tveaukt_32", resourceCulture);
            }
        }

        public static string _tveaukt_33 {
            get {
                return ResourceManager.GetString("_tveaukt_33", resourceCulture);
            }
        }

        public static string _tveaukt_34 {
            get {
                return ResourceManager.GetString("_tveaukt_34", resourceCulture);
            }
        }

        public static string _tveaukt_35 {
            get {
                return ResourceManager.GetString("_tveaukt_35", resourceCulture);
            }
        }

        public static string _tveaukt_36 {
            get {
                return ResourceManager.GetString("_tveaukt_36", resourceCulture);
            }
        }

        public static string _tveaukt_37 {
            get {
                return ResourceManager.GetString("_tveaukt_37", resourceCulture);
            }
        }

        public static string _tveaukt_38 {
            get {
                return ResourceManager.GetString("_tveaukt_38", resourceCulture);
            }
        }

        public static string _tveaukt_39 {
            get {
                return ResourceManager.GetString("_tveaukt_39", resourceCulture);
            }
        }

        public static string _tveaukt_40 {
            get {
                return ResourceManager.GetString("_tveaukt_40", resourceCulture);
            }
        }

        public static string _tveaukt_41 {
            get {
                return ResourceManager.GetString("_tveaukt_41", resourceCulture);
            }
        }

        public static string _tveaukt_42 {
            get {
                return ResourceManager.GetString("_tveaukt_42", resourceCulture);
            }
        }

        public static string _tveaukt_43 {
            get {
                return ResourceManager.GetString("_tveaukt_43", resourceCulture);
            }
        }

        public static string _tveaukt_44 {
            get {
                return ResourceManager.GetString("_tveaukt_44", resourceCulture);
            }
        }

        public static string _tveaukt_45 {
            get {
                return ResourceManager.GetString("_tveaukt_45", resourceCulture);
            }
        }

        public static string _tveaukt_46 {
            get {
                return ResourceManager.GetString("_tveaukt_46", resourceCulture);
            }
        }

        public static string _tveaukt_47 {
            get {
                return ResourceManager.GetString("_tveaukt_47", resourceCulture);
            }
        }

        public static string _tveaukt_48 {
            get {
                return ResourceManager.GetString("_tveaukt_48", resourceCulture);
            }
        }

        public static string _tveaukt_49 {
            get {
                return ResourceManager.GetString("_tveaukt_49", resourceCulture);
            }
        }

        public static string _tveaukt_5 {
            get {
                return ResourceManager.GetString("_tveaukt_5", resourceCulture);
            }
        }

        public static string _tveaukt_50 {
            get {
                return ResourceManager.GetString("_tveaukt_50", resourceCulture);
            }
        }

        public static string _tveaukt_51 {
            get {
                return ResourceManager.GetString("_tveaukt_51", resourceCulture);
            }
        }

        public static string _tveaukt_52 {
            get {
                return ResourceManager.GetString("_tveaukt_52", resourceCulture);
            }
        }

        public static string _tveaukt_53 {
            get {
                return ResourceManager.GetString("_tveaukt_53", resourceCulture);
            }
        }

        public static string _tveaukt_54 {
            get {
                return ResourceManager.GetString("_tveaukt_54", resourceCulture);
            }
        }

        public static string _tveaukt_55 {
            get {
                return ResourceManager.GetString("_tveaukt_55", resourceCulture);
            }
        }

        public static string _tveaukt_56 {
            get {
                return ResourceManager.GetString("_tveaukt_56", resourceCulture);
            }
        }

        public static string _tveaukt_57 {
            get {
                return ResourceManager.GetString("_tveaukt_57", resourceCulture);
            }
        }

        public static string _tveaukt_58 {
            get {
                return ResourceManager.GetString("_tveaukt_58", resourceCulture);
            }
        }

        public static string _tveaukt_59 {
            get {
                return ResourceManager.GetString("_tveaukt_59", resourceCulture);
            }
        }

        public static string _tveaukt_6 {
            get {
                return ResourceManager.GetString("_tveaukt_6", resourceCulture);
            }
        }

        public static string _tveaukt_60 {
            get {
                return ResourceManager.GetString("_tveaukt_60", resourceCulture);
            }
        }

        public static string _tveaukt_61 {
            get {
                return ResourceManager.GetString("_tveaukt_61", resourceCulture);
            }
        }

        public static string _tveaukt_62 {
            get {
                return ResourceManager.GetString("_tveaukt_62", resourceCulture);
            }
        }

        public static string _tveaukt_63 {
            get {
                return ResourceManager.GetString("_tveaukt_63", resourceCulture);
            }
        }

        public static string _tveaukt_64 {
            get {
                return ResourceManager.GetString("_tveaukt_64", resourceCulture);
            }
        }

        public static string _tveaukt_65 {
            get {
                return ResourceManager.GetString("_tveaukt_65", resourceCulture);
            }
        }

        public static string _tveaukt_66 {
            get {
                return ResourceManager.GetString("_tveaukt_66", resourceCulture);
            }
        }

        public static string _tveaukt_67 {
            get {
                return ResourceManager.GetString("_tveaukt_67", resourceCulture);
            }
        }

        public static string _tveaukt_68 {
            get {
                return ResourceManager.GetString("_tveaukt_68", resourceCulture);
            }
        }

        public static string _tveaukt_69 {
            get {
                return ResourceManager.GetString("_tveaukt_69", resourceCulture);
            }
        }

        public static string _tveaukt_7 {
            get {
                return ResourceManager.GetString("_tveaukt_7", resourceCulture);
            }
        }

        public static string _tveaukt_70 {
            get {
                return ResourceManager.GetString("_tveaukt_70", resourceCulture);
            }
        }

        public static string _tveaukt_71 {
            get {
                return ResourceManager.GetString("_tveaukt_71", resourceCulture);
            }
        }

        public static string _tveaukt_72 {
            get {
                return ResourceManager.GetString("_tveaukt_72", resourceCulture);
            }
        }

        public static string _tveaukt_73 {
            get {
                return ResourceManager.GetString("_tveaukt_73", resourceCulture);
            }
        }

        public static string _tveaukt_74 {
            get {
                return ResourceManager.GetString("_tveaukt_74", resourceCulture);
            }
        }

        public static string _tveaukt_75 {
            get {
                return ResourceManager.GetString("_tveaukt_75", resourceCulture);
            }
        }

        public static string _tveaukt_76 {
            get {
                return ResourceManager.GetString("_tveaukt_76", resourceCulture);
            }
        }

        public static string _tveaukt_77 {
            get {
                return ResourceManager.GetString("_tveaukt_77", resourceCulture);
            }
        }

        public static string _tveaukt_78 {
            get {
                return ResourceManager.GetString("_tveaukt_78", resourceCulture);
            }
        }

        public static string _tveaukt_79 {
            get {
                return ResourceManager.GetString("_tveaukt_79", resourceCulture);
            }
        }

        public static string _tveaukt_8 {
            get {
                return ResourceManager.GetString("_tveaukt_8", resourceCulture);
            }
        }

        public static string _tveaukt_80 {
            get {
                return ResourceManager.GetString("_tveaukt_80", resourceCulture);
            }
        }

        public static string _tveaukt_81 {
            get {
                return ResourceManager.GetString("_tveaukt_81", resourceCulture);
            }
        }

        public static string _tveaukt_82 {
            get {
                return ResourceManager.GetString("_tveaukt_82", resourceCulture);
            }
        }

        public static string _tveaukt_83 {
            get {
                return ResourceManager.GetString("_tveaukt_83", resourceCulture);
            }
        }

        public static string _tveaukt_84 {
            get {
                return ResourceManager.GetString("_tveaukt_84", resourceCulture);
            }
        }

        public static string _tveaukt_85 {
            get {
                return ResourceManager.GetString("_tveaukt_85", resourceCulture);
            }
        }

        public static string _tveaukt_86 {
            get {
                return ResourceManager.GetString("_tveaukt_86", resourceCulture);
            }
        }

        public static string _tveaukt_87 {
            get {
                return ResourceManager.GetString("_tveaukt_87", resourceCulture);
            }
        }

        public static string _tveaukt_88 {
            get {
                return ResourceManager.GetString("_tveaukt_88", resourceCulture);
            }
        }

        public static string _tveaukt_89 {
            get {
                return ResourceManager.GetString("_tveaukt_89", resourceCulture);
            }
        }

        public static string _tveaukt_9 {
            get {
                return ResourceManager.GetString("_tveaukt_9", resourceCulture);
            }
        }

        public static string _tveaukt_90 {
            get {
                return ResourceManager.GetString("_tveaukt_90", resourceCulture);
            }
        }

        public static string _tveaukt_91 {
            get {
                return ResourceManager.GetString("_tveaukt_91", resourceCulture);
            }
        }

        public static string _tveaukt_92 {
            get {
                return ResourceManager.GetString("_tveaukt_92", resourceCulture);
            }
        }

        public static string _tveaukt_93 {
            get {
                return ResourceManager.GetString("_tveaukt_93", resourceCulture);
            }
        }

        public static string _tveaukt_94 {
            get {
                return ResourceManager.GetString("_tveaukt_94", resourceCulture);
            }
        }

        public static string _tveaukt_95 {
            get {
                return ResourceManager.GetString("_tveaukt_95", resourceCulture);
            }
        }

        public static string _tveaukt_96 {
            get {
                return ResourceManager.GetString("_tveaukt_96", resourceCulture);
            }
        }

        public static string _tveaukt_97 {
            get {
                return ResourceManager.GetString("_tveaukt_97", resourceCulture);
            }
        }

        public static string _tveaukt_98 {
            get {
                return ResourceManager.GetString("_tveaukt_98", resourceCulture);
            }
        }

        public static string _tveaukt_99 {
            get {
                return ResourceManager.GetString("_tveaukt_99", resourceCulture);
            }
        }

        public static string _tvefi_1 {
            get {
                return ResourceManager.GetString("_tvefi_1", resourceCulture);
            }
        }

        public static string _tvefi_10 {
            get {
                return ResourceManager.GetString("_tvefi_10", resourceCulture);
            }
        }

        public static string _tvefi_100 {
            get {
                return ResourceManager.GetString("_tvefi_100", resourceCulture);
            }
        }

        public static string _tvefi_101 {
            get {
                return ResourceManager.GetString("_tvefi_101", resourceCulture);
            }
        }

        public static string _tvefi_102 {
            get {
                return ResourceManager.GetString("_tvefi_102", resourceCulture);
            }
        }

        public static string _tvefi_103 {
            get {
                return ResourceManager.GetString("_tvefi_103", resourceCulture);
            }
        }

        public static string _tvefi_104 {
            get {
                return ResourceManager.GetString("_tvefi_104", resourceCulture);
            }
        }

        public static string _tvefi_105 {
            get {
                return ResourceManager.GetString("_tvefi_105", resourceCulture);
            }
        }

        public static string _tvefi_106 {
            get {
                return ResourceManager.GetString("_tvefi_106", resourceCulture);
            }
        }

        public static string _tvefi_107 {
            get {
                return ResourceManager.GetString("_tvefi_107", resourceCulture);
            }
        }

        public static string _tvefi_108 {
            get {
                return ResourceManager.GetString("_tvefi_108", resourceCulture);
            }
        }

        public static string _tvefi_109 {
            get {
                return ResourceManager.GetString("_tvefi_109", resourceCulture);
            }
        }

        public static string _tvefi_11 {
            get {
                return ResourceManager.GetString("_tvefi_11", resourceCulture);
            }
        }

        public static string _tvefi_110 {
            get {
                return ResourceManager.GetString("_tvefi_110", resourceCulture);
            }
        }

        public static string _tvefi_111 {
            get {
                return ResourceManager.GetString("_tvefi_111", resourceCulture);
            }
        }

        public static string _tvefi_112 {
            get {
                return ResourceManager.GetString("_tvefi_112", resourceCulture);
            }
        }

        public static string _tvefi_114 {
            get {
                return ResourceManager.GetString("_tvefi_114", resourceCulture);
            }
        }

        public static string _tvefi_115 {
            get {
                return ResourceManager.GetString("_tvefi_115", resourceCulture);
            }
        }

        public static string _tvefi_116 {
            get {
                return ResourceManager.GetString("_tvefi_116", resourceCulture);
            }
        }

        public static string _tvefi_118 {
            get {
                return ResourceManager.GetString("_tvefi_118", resourceCulture);
            }
        }

        public static string _tvefi_119 {
            get {
                return ResourceManager.GetString("_tvefi_119", resourceCulture);
            }
        }

        public static string _tvefi_12 {
            get {
                return ResourceManager.GetString("_tvefi_12", resourceCulture);
            }
        }

        public static string _tvefi_120 {
            get {
                return ResourceManager.GetString("_tvefi_120", resourceCulture);
            }
        }

        public static string _tvefi_122 {
            get {
                return ResourceManager.GetString("_tvefi_122", resourceCulture);
            }
        }

        public static string _tvefi_123 {
            get {
                return ResourceManager.GetString("_tvefi_123", resourceCulture);
            }
        }

        public static string _tvefi_124 {
            get {
                return ResourceManager.GetString("_tvefi_124", resourceCulture);
            }
        }

        public static string _tvefi_125 {
            get {
                return ResourceManager.GetString("_tvefi_125", resourceCulture);
            }
        }

        public static string _tvefi_126 {
            get {
                return ResourceManager.GetString("_tvefi_126", resourceCulture);
            }
        }

        public static string _tvefi_127 {
            get {
                return ResourceManager.GetString("_tvefi_127", resourceCulture);
            }
        }

        public static string _tvefi_128 {
            get {
                return ResourceManager.GetString("_tvefi_128", resourceCulture);
            }
        }

        public static string _tvefi_13 {
            get {
                return ResourceManager.GetString("_tvefi_13", resourceCulture);
            }
        }

        public static string _tvefi_130 {
            get {
                return ResourceManager.GetString("_tvefi_130", resourceCulture);
            }
        }

        public static string _tvefi_131 {
            get {
                return ResourceManager.GetString("_tvefi_131", resourceCulture);
            }
        }

        public static string _tvefi_132 {
            get {
                return ResourceManager.GetString("_tvefi_132", resourceCulture);
            }
        }

        public static string _tvefi_136 {
            get {
                return ResourceManager.GetString("_tvefi_136", resourceCulture);
            }
        }

        public static string _tvefi_137 {
            get {
                return ResourceManager.GetString("_tvefi_137", resourceCulture);
            }
        }

        public static string _tvefi_138 {
            get {
                return ResourceManager.GetString("_tvefi_138", resourceCulture);
            }
        }

        public static string _tvefi_139 {
            get {
                return ResourceManager.GetString("_tvefi_139", resourceCulture);
            }
        }

        public static string _tvefi_14 {
            get {
                return ResourceManager.GetString("_tvefi_14", resourceCulture);
            }
        }

        public static string _tvefi_141 {
            get {
                return ResourceManager.GetString("_tvefi_141", resourceCulture);
            }
        }

        public static string _tvefi_142 {
            get {
                return ResourceManager.GetString("_tvefi_142", resourceCulture);
            }
        }

        public static string _tvefi_143 {
            get {
                return ResourceManager.GetString("_tvefi_143", resourceCulture);
            }
        }

        public static string _tvefi_144 {
            get {
                return ResourceManager.GetString("_tvefi_144", resourceCulture);
            }
        }

        public static string _tvefi_145 {
            get {
                return ResourceManager.GetString("_tvefi_145", resourceCulture);
            }
        }

        public static string _tvefi_146 {
            get {
                return ResourceManager.GetString("_tvefi_146", resourceCulture);
            }
        }

        public static string _tvefi_147 {
            get {
                return ResourceManager.GetString("_tvefi_147", resourceCulture);
            }
        }

        public static string _tvefi_15 {
            get {
                return ResourceManager.GetString("_tvefi_15", resourceCulture);
            }
        }

        public static string _tvefi_16 {
            get {
                return ResourceManager.GetString("_tvefi_16", resourceCulture);
            }
        }

        public static string _tvefi_2 {
            get {
                return ResourceManager.GetString("_tvefi_2", resourceCulture);
            }
        }

        public static string _tvefi_22 {
            get {
                return ResourceManager.GetString("_tvefi_22", resourceCulture);
            }
        }

        public static string _tvefi_3 {
            get {
                return ResourceManager.GetString("_tvefi_3", resourceCulture);
            }
        }

        public static string _tvefi_4 {
            get {
                return ResourceManager.GetString("_tvefi_4", resourceCulture);
            }
        }

        public static string _tvefi_45 {
            get {
                return ResourceManager.GetString("_tvefi_45", resourceCulture);
            }
        }

        public static string _tvefi_5 {
            get {
                return ResourceManager.GetString("_tvefi_5", resourceCulture);
            }
        }

        public static string _tvefi_50 {
            get {
                return ResourceManager.GetString("_tvefi_50", resourceCulture);
            }
        }

        public static string _tvefi_52 {
            get {
                return ResourceManager.GetString("_tvefi_52", resourceCulture);
            }
        }

        public static string _tvefi_53 {
            get {
                return ResourceManager.GetString("_tvefi_53", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
