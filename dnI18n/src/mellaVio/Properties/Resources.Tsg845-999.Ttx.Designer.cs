namespace mellaVio.Properties {
    public partial class Resources {
        public static string _tsg_845 {
            get {
                return ResourceManager.GetString("_tsg_845", resourceCulture);
            }
        }

        public static string _tsg_846 {
            get {
                return ResourceManager.GetString("_tsg_846", resourceCulture);
            }
        }

        public static string _tsg_847 {
            get {
                return ResourceManager.GetString("_tsg_847", resourceCulture);
            }
        }

        public static string _tsg_848 {
            get {
                return ResourceManager.GetString("_tsg_848", resourceCulture);
            }
        }

        public static string _tsg_849 {
            get {
                return ResourceManager.GetString("_tsg_849", resourceCulture);
            }
        }

        public static string _tsg_85 {
            get {
                return ResourceManager.GetString("_tsg_85", resourceCulture);
            }
        }

        public static string _tsg_850 {
            get {
                return ResourceManager.GetString("_tsg_850", resourceCulture);
            }
        }

        public static string _tsg_851 {
            get {
                return ResourceManager.GetString("_tsg_851", resourceCulture);
            }
        }

        public static string _tsg_852 {
            get {
                return ResourceManager.GetString("_tsg_852", resourceCulture);
            }
        }

        public static string _tsg_853 {
            get {
                return ResourceManager.GetString("_tsg_853", resourceCulture);
            }
        }

        public static string _tsg_854 {
            get {
                return ResourceManager.GetString("_tsg_854", resourceCulture);
            }
        }

        public static string _tsg_855 {
            get {
                return ResourceManager.GetString("_tsg_855", resourceCulture);
            }
        }

        public static string _tsg_856 {
            get {
                return ResourceManager.GetString("_tsg_856", resourceCulture);
            }
        }

        public static string _tsg_857 {
            get {
                return ResourceManager.GetString("_tsg_857", resourceCulture);
            }
        }

        public static string _tsg_858 {
            get {
                return ResourceManager.GetString("_tsg_858", resourceCulture);
            }
        }

        public static string _tsg_859 {
            get {
                return ResourceManager.GetString("_tsg_859", resourceCulture);
            }
        }

        public static string _tsg_86 {
            get {
                return ResourceManager.GetString("_tsg_86", resourceCulture);
            }
        }

        public static string _tsg_860 {
            get {
                return ResourceManager.GetString("_tsg_860", resourceCulture);
            }
        }

        public static string _tsg_861 {
            get {
                return ResourceManager.GetString("_tsg_861", resourceCulture);
            }
        }

        public static string _tsg_862 {
            get {
                return ResourceManager.GetString("_tsg_862", resourceCulture);
            }
        }

        public static string _tsg_863 {
            get {
                return ResourceManager.GetString("_tsg_863", resourceCulture);
            }
        }

        public static string _tsg_864 {
            get {
                return ResourceManager.GetString("_tsg_864", resourceCulture);
            }
        }

        public static string _tsg_865 {
            get {
                return ResourceManager.GetString("_tsg_865", resourceCulture);
            }
        }

        public static string _tsg_866 {
            get {
                return ResourceManager.GetString("_tsg_866", resourceCulture);
            }
        }

        public static string _tsg_867 {
            get {
                return ResourceManager.GetString("_tsg_867", resourceCulture);
            }
        }

        public static string _tsg_868 {
            get {
                return ResourceManager.GetString("_tsg_868", resourceCulture);
            }
        }

        public static string _tsg_869 {
            get {
                return ResourceManager.GetString("_tsg_869", resourceCulture);
            }
        }

        public static string _tsg_87 {
            get {
                return ResourceManager.GetString("_tsg_87", resourceCulture);
            }
        }

        public static string _tsg_870 {
            get {
                return ResourceManager.GetString("_tsg_870", resourceCulture);
            }
        }

        public static string _tsg_871 {
            get {
                return ResourceManager.GetString("_tsg_871", resourceCulture);
            }
        }

        public static string _tsg_872 {
            get {
                return ResourceManager.GetString("_tsg_872", resourceCulture);
            }
        }

        public static string _tsg_873 {
            get {
                return ResourceManager.GetString("_tsg_873", resourceCulture);
            }
        }

        public static string _tsg_874 {
            get {
                return ResourceManager.GetString("_tsg_874", resourceCulture);
            }
        }

        public static string _tsg_875 {
            get {
                return ResourceManager.GetString("_tsg_875", resourceCulture);
            }
        }

        public static string _tsg_876 {
            get {
                return ResourceManager.GetString("_tsg_876", resourceCulture);
            }
        }

        public static string _tsg_877 {
            get {
                return ResourceManager.GetString("_tsg_877", resourceCulture);
            }
        }

        public static string _tsg_878 {
            get {
                return ResourceManager.GetString("_tsg_878", resourceCulture);
            }
        }

        public static string _tsg_879 {
            get {
                return ResourceManager.GetString("_tsg_879", resourceCulture);
            }
        }

        public static string _tsg_88 {
            get {
                return ResourceManager.GetString("_tsg_88", resourceCulture);
            }
        }

        public static string _tsg_880 {
            get {
                return ResourceManager.GetString("_tsg_880", resourceCulture);
            }
        }

        public static string _tsg_881 {
            get {
                return ResourceManager.GetString("_tsg_881", resourceCulture);
            }
        }

        public static string _tsg_882 {
            get {
                return ResourceManager.GetString("_tsg_882", resourceCulture);
            }
        }

        public static string _tsg_883 {
            get {
                return ResourceManager.GetString("_tsg_883", resourceCulture);
            }
        }

        public static string _tsg_884 {
            get {
                return ResourceManager.GetString("_tsg_884", resourceCulture);
            }
        }

        public static string _tsg_885 {
            get {
                return ResourceManager.GetString("_tsg_885", resourceCulture);
            }
        }

        public static string _tsg_886 {
            get {
                return ResourceManager.GetString("_tsg_886", resourceCulture);
            }
        }

        public static string _tsg_887 {
            get {
                return ResourceManager.GetString("_tsg_887", resourceCulture);
            }
        }

        public static string _tsg_888 {
            get {
                return ResourceManager.GetString("_tsg_888", resourceCulture);
            }
        }

        public static string _tsg_889 {
            get {
                return ResourceManager.GetString("_tsg_889", resourceCulture);
            }
        }

        public static string _tsg_89 {
            get {
                return ResourceManager.GetString("_tsg_89", resourceCulture);
            }
        }

        public static string _tsg_890 {
            get {
                return ResourceManager.GetString("_tsg_890", resourceCulture);
            }
        }

        public static string _tsg_891 {
            get {
                return ResourceManager.GetString("_tsg_891", resourceCulture);
            }
        }

        public static string _tsg_892 {
            get {
                return ResourceManager.GetString("_tsg_892", resourceCulture);
            }
        }

        public static string _tsg_893 {
            get {
                return ResourceManager.GetString("_tsg_893", resourceCulture);
            }
        }

        public static string _tsg_894 {
            get {
                return ResourceManager.GetString("_tsg_894", resourceCulture);
            }
        }

        public static string _tsg_895 {
            get {
                return ResourceManager.GetString("_tsg_895", resourceCulture);
            }
        }

        public static string _tsg_896 {
            get {
                return ResourceManager.GetString("_tsg_896", resourceCulture);
            }
        }

        public static string _tsg_897 {
            get {
                return ResourceManager.GetString("_tsg_897", resourceCulture);
            }
        }

        public static string _tsg_898 {
            get {
                return ResourceManager.GetString("_tsg_898", resourceCulture);
            }
        }

        public static string _tsg_899 {
            get {
                return ResourceManager.GetString("_tsg_899", resourceCulture);
            }
        }

        public static string _tsg_9 {
            get {
                return ResourceManager.GetString("_tsg_9", resourceCulture);
            }
        }

        public static string _tsg_90 {
            get {
                return ResourceManager.GetString("_tsg_90", resourceCulture);
            }
        }

        public static string _tsg_900 {
            get {
                return ResourceManager.GetString("_tsg_900", resourceCulture);
            }
        }

        public static string _tsg_901 {
            get {
                return ResourceManager.GetString("_tsg_901", resourceCulture);
            }
        }

        public static string _tsg_902 {
            get {
                return ResourceManager.GetString("_tsg_902", resourceCulture);
            }
        }

        public static string _tsg_903 {
            get {
                return ResourceManager.GetString("_tsg_903", resourceCulture);
            }
        }

        public static string _tsg_904 {
            get {
                return ResourceManager.GetString("_tsg_904", resourceCulture);
            }
        }

        public static string _tsg_905 {
            get {
                return ResourceManager.GetString("_tsg_905", resourceCulture);
            }
        }

        public static string _tsg_906 {
            get {
                return ResourceManager.GetString("_tsg_906", resourceCulture);
            }
        }

        public static string _tsg_907 {
            get {
                return ResourceManager.GetString("_tsg_907", resourceCulture);
            }
        }

        public static string _tsg_908 {
            get {
                return ResourceManager.GetString("_tsg_908", resourceCulture);
            }
        }

        public static string _tsg_909 {
            get {
                return ResourceManager.GetString("_tsg_909", resourceCulture);
            }
        }

        public static string _tsg_91 {
            get {
                return ResourceManager.GetString("_tsg_91", resourceCulture);
            }
        }

        public static string _tsg_910 {
            get {
                return ResourceManager.GetString("_tsg_910", resourceCulture);
            }
        }

        public static string _tsg_911 {
            get {
                return ResourceManager.GetString("_tsg_911", resourceCulture);
            }
        }

        public static string _tsg_912 {
            get {
                return ResourceManager.GetString("_tsg_912", resourceCulture);
            }
        }

        public static string _tsg_913 {
            get {
                return ResourceManager.GetString("_tsg_913", resourceCulture);
            }
        }

        public static string _tsg_914 {
            get {
                return ResourceManager.GetString("_tsg_914", resourceCulture);
            }
        }

        public static string _tsg_915 {
            get {
                return ResourceManager.GetString("_tsg_915", resourceCulture);
            }
        }

        public static string _tsg_916 {
            get {
                return ResourceManager.GetString("_tsg_916", resourceCulture);
            }
        }

        public static string _tsg_917 {
            get {
                return ResourceManager.GetString("_tsg_917", resourceCulture);
            }
        }

        public static string _tsg_918 {
            get {
                return ResourceManager.GetString("_tsg_918", resourceCulture);
            }
        }

        public static string _tsg_919 {
            get {
                return ResourceManager.GetString("_tsg_919", resourceCulture);
            }
        }

        public static string _tsg_92 {
            get {
                return ResourceManager.GetString("_tsg_92", resourceCulture);
            }
        }

        public static string _tsg_920 {
            get {
                return ResourceManager.GetString("_tsg_920", resourceCulture);
            }
        }

        public static string _tsg_921 {
            get {
                return ResourceManager.GetString("_tsg_921", resourceCulture);
            }
        }

        public static string _tsg_922 {
            get {
                return ResourceManager.GetString("_tsg_922", resourceCulture);
            }
        }

        public static string _tsg_923 {
            get {
                return ResourceManager.GetString("_tsg_923", resourceCulture);
            }
        }

        public static string _tsg_924 {
            get {
                return ResourceManager.GetString("_tsg_924", resourceCulture);
            }
        }

        public static string _tsg_925 {
            get {
                return ResourceManager.GetString("_tsg_925", resourceCulture);
            }
        }

        public static string _tsg_926 {
            get {
                return ResourceManager.GetString("_tsg_926", resourceCulture);
            }
        }

        public static string _tsg_927 {
            get {
                return ResourceManager.GetString("_tsg_927", resourceCulture);
            }
        }

        public static string _tsg_928 {
            get {
                return ResourceManager.GetString("_tsg_928", resourceCulture);
            }
        }

        public static string _tsg_929 {
            get {
                return ResourceManager.GetString("_tsg_929", resourceCulture);
            }
        }

        public static string _tsg_93 {
            get {
                return ResourceManager.GetString("_tsg_93", resourceCulture);
            }
        }

        public static string _tsg_930 {
            get {
                return ResourceManager.GetString("_tsg_930", resourceCulture);
            }
        }

        public static string _tsg_931 {
            get {
                return ResourceManager.GetString("_tsg_931", resourceCulture);
            }
        }

        public static string _tsg_932 {
            get {
                return ResourceManager.GetString("_tsg_932", resourceCulture);
            }
        }

        public static string _tsg_933 {
            get {
                return ResourceManager.GetString("_tsg_933", resourceCulture);
            }
        }

        public static string _tsg_934 {
            get {
                return ResourceManager.GetString("_tsg_934", resourceCulture);
            }
        }

        public static string _tsg_935 {
            get {
                return ResourceManager.GetString("_tsg_935", resourceCulture);
            }
        }

        public static string _tsg_936 {
            get {
                return ResourceManager.GetString("_tsg_936", resourceCulture);
            }
        }

        public static string _tsg_937 {
            get {
                return ResourceManager.GetString("_tsg_937", resourceCulture);
            }
        }

        public static string _tsg_938 {
            get {
                return ResourceManager.GetString("_tsg_938", resourceCulture);
            }
        }

        public static string _tsg_939 {
            get {
                return ResourceManager.GetString("_tsg_939", resourceCulture);
            }
        }

        public static string _tsg_94 {
            get {
                return ResourceManager.GetString("_tsg_94", resourceCulture);
            }
        }

        public static string _tsg_940 {
            get {
                return ResourceManager.GetString("_tsg_940", resourceCulture);
            }
        }

        public static string _tsg_941 {
            get {
                return ResourceManager.GetString("_tsg_941", resourceCulture);
            }
        }

        public static string _tsg_942 {
            get {
                return ResourceManager.GetString("_tsg_942", resourceCulture);
            }
        }

        public static string _tsg_943 {
            get {
                return ResourceManager.GetString("_tsg_943", resourceCulture);
            }
        }

        public static string _tsg_944 {
            get {
                return ResourceManager.GetString("_tsg_944", resourceCulture);
            }
        }

        public static string _tsg_945 {
            get {
                return ResourceManager.GetString("_tsg_945", resourceCulture);
            }
        }

        public static string _tsg_946 {
            get {
                return ResourceManager.GetString("_tsg_946", resourceCulture);
            }
        }

        public static string _tsg_947 {
            get {
                return ResourceManager.GetString("_tsg_947", resourceCulture);
            }
        }

        public static string _tsg_948 {
            get {
                return ResourceManager.GetString("_tsg_948", resourceCulture);
            }
        }

        public static string _tsg_949 {
            get {
                return ResourceManager.GetString("_tsg_949", resourceCulture);
            }
        }

        public static string _tsg_95 {
            get {
                return ResourceManager.GetString("_tsg_95", resourceCulture);
            }
        }

        public static string _tsg_950 {
            get {
                return ResourceManager.GetString("_tsg_950", resourceCulture);
            }
        }

        public static string _tsg_951 {
            get {
                return ResourceManager.GetString("_tsg_951", resourceCulture);
            }
        }

        public static string _tsg_952 {
            get {
                return ResourceManager.GetString("_tsg_952", resourceCulture);
            }
        }

        public static string _tsg_953 {
            get {
                return ResourceManager.GetString("_tsg_953", resourceCulture);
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

        public static string _tsg_956 {
            get {
                return ResourceManager.GetString("_tsg_956", resourceCulture);
            }
        }

        public static string _tsg_957 {
            get {
                return ResourceManager.GetString("_tsg_957", resourceCulture);
            }
        }

        public static string _tsg_958 {
            get {
                return ResourceManager.GetString("_tsg_958", resourceCulture);
            }
        }

        public static string _tsg_959 {
            get {
                return ResourceManager.GetString("_tsg_959", resourceCulture);
            }
        }

        public static string _tsg_96 {
            get {
                return ResourceManager.GetString("_tsg_96", resourceCulture);
            }
        }

        public static string _tsg_960 {
            get {
                return ResourceManager.GetString("_tsg_960", resourceCulture);
            }
        }

        public static string _tsg_961 {
            get {
                return ResourceManager.GetString("_tsg_961", resourceCulture);
            }
        }

        public static string _tsg_962 {
            get {
                return ResourceManager.GetString("_tsg_962", resourceCulture);
            }
        }

        public static string _tsg_963 {
            get {
                return ResourceManager.GetString("_tsg_963", resourceCulture);
            }
        }

        public static string _tsg_964 {
            get {
                return ResourceManager.GetString("_tsg_964", resourceCulture);
            }
        }

        public static string _tsg_965 {
            get {
                return ResourceManager.GetString("_tsg_965", resourceCulture);
            }
        }

        public static string _tsg_966 {
            get {
                return ResourceManager.GetString("_tsg_966", resourceCulture);
            }
        }

        public static string _tsg_967 {
            get {
                return ResourceManager.GetString("_tsg_967", resourceCulture);
            }
        }

        public static string _tsg_968 {
            get {
                return ResourceManager.GetString("_tsg_968", resourceCulture);
            }
        }

        public static string _tsg_969 {
            get {
                return ResourceManager.GetString("_tsg_969", resourceCulture);
            }
        }

        public static string _tsg_97 {
            get {
                return ResourceManager.GetString("_tsg_97", resourceCulture);
            }
        }

        public static string _tsg_970 {
            get {
                return ResourceManager.GetString("_tsg_970", resourceCulture);
            }
        }

        public static string _tsg_971 {
            get {
                return ResourceManager.GetString("_tsg_971", resourceCulture);
            }
        }

        public static string _tsg_972 {
            get {
                return ResourceManager.GetString("_tsg_972", resourceCulture);
            }
        }

        public static string _tsg_973 {
            get {
                return ResourceManager.GetString("_tsg_973", resourceCulture);
            }
        }

        public static string _tsg_974 {
            get {
                return ResourceManager.GetString("_tsg_974", resourceCulture);
            }
        }

        public static string _tsg_975 {
            get {
                return ResourceManager.GetString("_tsg_975", resourceCulture);
            }
        }

        public static string _tsg_976 {
            get {
                return ResourceManager.GetString("_tsg_976", resourceCulture);
            }
        }

        public static string _tsg_977 {
            get {
                return ResourceManager.GetString("_tsg_977", resourceCulture);
            }
        }

        public static string _tsg_978 {
            get {
                return ResourceManager.GetString("_tsg_978", resourceCulture);
            }
        }

        public static string _tsg_979 {
            get {
                return ResourceManager.GetString("_tsg_979", resourceCulture);
            }
        }

        public static string _tsg_98 {
            get {
                return ResourceManager.GetString("_tsg_98", resourceCulture);
            }
        }

        public static string _tsg_980 {
            get {
                return ResourceManager.GetString("_tsg_980", resourceCulture);
            }
        }

        public static string _tsg_981 {
            get {
                return ResourceManager.GetString("_tsg_981", resourceCulture);
            }
        }

        public static string _tsg_982 {
            get {
                return ResourceManager.GetString("_tsg_982", resourceCulture);
            }
        }

        public static string _tsg_983 {
            get {
                return ResourceManager.GetString("_tsg_983", resourceCulture);
            }
        }

        public static string _tsg_984 {
            get {
                return ResourceManager.GetString("_tsg_984", resourceCulture);
            }
        }

        public static string _tsg_985 {
            get {
                return ResourceManager.GetString("_tsg_985", resourceCulture);
            }
        }

        public static string _tsg_986 {
            get {
                return ResourceManager.GetString("_tsg_986", resourceCulture);
            }
        }

        public static string _tsg_987 {
            get {
                return ResourceManager.GetString("_tsg_987", resourceCulture);
            }
        }

        public static string _tsg_988 {
            get {
                return ResourceManager.GetString("_tsg_988", resourceCulture);
            }
        }

        public static string _tsg_989 {
            get {
                return ResourceManager.GetString("_tsg_989", resourceCulture);
            }
        }

        public static string _tsg_99 {
            get {
                return ResourceManager.GetString("_tsg_99", resourceCulture);
            }
        }

        public static string _tsg_990 {
            get {
                return ResourceManager.GetString("_tsg_990", resourceCulture);
            }
        }

        public static string _tsg_991 {
            get {
                return ResourceManager.GetString("_tsg_991", resourceCulture);
            }
        }

        public static string _tsg_992 {
            get {
                return ResourceManager.GetString("_tsg_992", resourceCulture);
            }
        }

        public static string _tsg_993 {
            get {
                return ResourceManager.GetString("_tsg_993", resourceCulture);
            }
        }

        public static string _tsg_994 {
            get {
                return ResourceManager.GetString("_tsg_994", resourceCulture);
            }
        }

        public static string _tsg_995 {
            get {
                return ResourceManager.GetString("_tsg_995", resourceCulture);
            }
        }

        public static string _tsg_996 {
            get {
                return ResourceManager.GetString("_tsg_996", resourceCulture);
            }
        }

        public static string _tsg_997 {
            get {
                return ResourceManager.GetString("_tsg_997", resourceCulture);
            }
        }

        public static string _tsg_998 {
            get {
                return ResourceManager.GetString("_tsg_998", resourceCulture);
            }
        }

        public static string _tsg_999 {
            get {
                return ResourceManager.GetString("_tsg_999", resourceCulture);
            }
        }

        public static string _ttx_1851_firstin_firstout {
            get {
                return ResourceManager.GetString("_ttx_1851_firstin_firstout", resourceCulture);
            }
        }

        public static string _ttx_1851_niedrigste_menge {
            get {
                return ResourceManager.GetString("_ttx_1851_niedrigste_menge", resourceCulture);
            }
        }

        public static string _ttx_1856_kommissionierliste {
            get {
                return ResourceManager.GetString("_ttx_1856_kommissionierliste", resourceCulture);
            }
        }

        public static string _ttx_1856_sa_und_koli_ohne_auftragauswaehlen {
            get {
                return ResourceManager.GetString("_ttx_1856_sa_und_koli_ohne_auftragauswaehlen", resourceCulture);
            }
        }

        public static string _ttx_1856_sammelauftrag {
            get {
                return ResourceManager.GetString("_ttx_1856_sammelauftrag", resourceCulture);
            }
        }

        public static string _ttx_1856_sammelauftrag_und_kommissionierliste {
            get {
                return ResourceManager.GetString("_ttx_1856_sammelauftrag_und_kommissionierliste", resourceCulture);
            }
        }

        public static string _ttx_1mal_je_artikel {
            get {
                return ResourceManager.GetString("_ttx_1mal_je_artikel", resourceCulture);
            }
        }

        public static string _ttx_2225_beim_editieren_prozentsatz_fixieren {
            get {
                return ResourceManager.GetString("_ttx_2225_beim_editieren_prozentsatz_fixieren", resourceCulture);
            }
        }

        public static string _ttx_577_kontrollieren_packen {
            get {
                return ResourceManager.GetString("_ttx_577_kontrollieren_packen", resourceCulture);
            }
        }

        public static string _ttx_577_normal_setzen {
            get {
                return ResourceManager.GetString("_ttx_577_normal_setzen", resourceCulture);
            }
        }

        public static string _ttx_577_sofort_packen {
            get {
                return ResourceManager.GetString("_ttx_577_sofort_packen", resourceCulture);
            }
        }

        public static string _ttx_577_speichern_und_verfuegbar {
            get {
                return ResourceManager.GetString("_ttx_577_speichern_und_verfuegbar", resourceCulture);
            }
        }

        public static string _ttx_ab_x_pos_drucken {
            get {
                return ResourceManager.GetString("_ttx_ab_x_pos_drucken", resourceCulture);
            }
        }

        public static string _ttx_absatz_werkstatt_filter {
            get {
                return ResourceManager.GetString("_ttx_absatz_werkstatt_filter", resourceCulture);
            }
        }

        public static string _ttx_angabe_groesser_anzahl_fehlende {
            get {
                return ResourceManager.GetString("_ttx_angabe_groesser_anzahl_fehlende", resourceCulture);
            }
        }

        public static string _ttx_anzeige_mit_lieferuebersicht {
            get {
                return ResourceManager.GetString("_ttx_anzeige_mit_lieferuebersicht", resourceCulture);
            }
        }

        public static string _ttx_anzeige_ohne_lieferuebersicht {
            get {
                return ResourceManager.GetString("_ttx_anzeige_ohne_lieferuebersicht", resourceCulture);
            }
        }

        public static string _ttx_artikel_et {
            get {
                return ResourceManager.GetString("_ttx_artikel_et", resourceCulture);
            }
        }

        public static string _ttx_artikel_kann_angegeben_werden {
            get {
                return ResourceManager.GetString("_ttx_artikel_kann_angegeben_werden", resourceCulture);
            }
        }

        public static string _ttx_artikel_muss_angegeben_werden {
            get {
                return ResourceManager.GetString("_ttx_artikel_muss_angegeben_werden", resourceCulture);
            }
        }

        public static string _ttx_artikel_unter_zusammenfassung_wird_übernommen {
            get {
                return ResourceManager.GetString("_ttx_artikel_unter_zusammenfassung_wird_übernommen", resourceCulture);
            }
        }

        public static string _ttx_artikel_unter_zusammenfassung_wird_vorgeschlagen {
            get {
                return ResourceManager.GetString("_ttx_artikel_unter_zusammenfassung_wird_vorgeschlagen", resourceCulture);
            }
        }

        public static string _ttx_auf_lo_we_buchen_sa_ko_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_ko_anzeigen", resourceCulture);
            }
        }

        public static string _ttx_auf_lo_we_buchen_sa_ko_na_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_ko_na_anzeigen", resourceCulture);
            }
        }

        public static string _ttx_auf_lo_we_buchen_sa_nicht_anzeigen {
            get {
                return ResourceManager.GetString("_ttx_auf_lo_we_buchen_sa_nicht_anzeigen", resourceCulture);
            }
        }

        public static string _ttx_auftr_packen_polling_verk_sof_nach_eing_pakdat {
            get {
                return ResourceManager.GetString("_ttx_auftr_packen_polling_verk_sof_nach_eing_pakdat", resourceCulture);
            }
        }

        public static string _ttx_auftr_packen_polling_werk_sof_nach_eing_pakdat {
            get {
                return ResourceManager.GetString("_ttx_auftr_packen_polling_werk_sof_nach_eing_pakdat", resourceCulture);
            }
        }

        public static string _ttx_aus_abgebrochenem_packvorgang {
            get {
                return ResourceManager.GetString("_ttx_aus_abgebrochenem_packvorgang", resourceCulture);
            }
        }

        public static string _ttx_automatisch_aktualisieren {
            get {
                return ResourceManager.GetString("_ttx_automatisch_aktualisieren", resourceCulture);
            }
        }

        public static string _ttx_beim_erstellen_des_beleges {
            get {
                return ResourceManager.GetString("_ttx_beim_erstellen_des_beleges", resourceCulture);
            }
        }

        public static string _ttx_beim_packen {
            get {
                return ResourceManager.GetString("_ttx_beim_packen", resourceCulture);
            }
        }

        public static string _ttx_beleggesperrt {
            get {
                return ResourceManager.GetString("_ttx_beleggesperrt", resourceCulture);
            }
        }

        public static string _ttx_belegnichtgefunden {
            get {
                return ResourceManager.GetString("_ttx_belegnichtgefunden", resourceCulture);
            }
        }

        public static string _ttx_belimport__ueberpruefe_auf_direkt_gespeicherte_dateien {
            get {
                return ResourceManager.GetString("_ttx_belimport__ueberpruefe_auf_direkt_gespeicherte_dateien", resourceCulture);
            }
        }

        public static string _ttx_belimport_automatik_angehalten {
            get {
                return ResourceManager.GetString("_ttx_belimport_automatik_angehalten", resourceCulture);
            }
        }

        public static string _ttx_belimport_automatik_gestartet {
            get {
                return ResourceManager.GetString("_ttx_belimport_automatik_gestartet", resourceCulture);
            }
        }

        public static string _ttx_belimport_automatik_laeuft {
            get {
                return ResourceManager.GetString("_ttx_belimport_automatik_laeuft", resourceCulture);
            }
        }

        public static string _ttx_belimport_datei_datei_nicht_mehr_vorhanden {
            get {
                return ResourceManager.GetString("_ttx_belimport_datei_datei_nicht_mehr_vorhanden", resourceCulture);
            }
        }

        public static string _ttx_belimport_datei_ist_leer {
            get {
                return ResourceManager.GetString("_ttx_belimport_datei_ist_leer", resourceCulture);
            }
        }

        public static string _ttx_belimport_dateien_nichtverarbeitet {
            get {
                return ResourceManager.GetString("_ttx_belimport_dateien_nichtverarbeitet", resourceCulture);
            }
        }

        public static string _ttx_belimport_dateien_verarbeitet {
            get {
                return ResourceManager.GetString("_ttx_belimport_dateien_verarbeitet", resourceCulture);
            }
        }

        public static string _ttx_belimport_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_ttx_belimport_dateien_vorhanden", resourceCulture);
            }
        }

        public static string _ttx_belimport_dateien_wirdverarbeitet {
            get {
                return ResourceManager.GetString("_ttx_belimport_dateien_wirdverarbeitet", resourceCulture);
            }
        }

        public static string _ttx_belimport_dateizugross {
            get {
                return ResourceManager.GetString("_ttx_belimport_dateizugross", resourceCulture);
            }
        }

        public static string _ttx_belimport_direkt_gespeicherte_dateien_vorhanden {
            get {
                return ResourceManager.GetString("_ttx_belimport_direkt_gespeicherte_dateien_vorhanden", resourceCulture);
            }
        }

        public static string _ttx_belimport_keinedateien_vorhanden {
            get {
                return ResourceManager.GetString("_ttx_belimport_keinedateien_vorhanden", resourceCulture);
            }
        }

        public static string _ttx_belimport_unbekdateiformat {
            get {
                return ResourceManager.GetString("_ttx_belimport_unbekdateiformat", resourceCulture);
            }
        }

        public static string _ttx_belimport_ve_nichtvollstaendig {
            get {
                return ResourceManager.GetString("_ttx_belimport_ve_nichtvollstaendig", resourceCulture);
            }
        }

        public static string _ttx_belimport_ve_tad {
            get {
                return ResourceManager.GetString("_ttx_belimport_ve_tad", resourceCulture);
            }
        }

        public static string _ttx_belimport_ve_zahnlabor {
            get {
                return ResourceManager.GetString("_ttx_belimport_ve_zahnlabor", resourceCulture);
            }
        }

        public static string _ttx_bereits_fertig_gemeldet {
            get {
                return ResourceManager.GetString("_ttx_bereits_fertig_gemeldet", resourceCulture);
            }
        }

        public static string _ttx_dhl_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_editierbar", resourceCulture);
            }
        }

        public static string _ttx_dhl_incoterms_beleg_verwenden_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_incoterms_beleg_verwenden_editierbar", resourceCulture);
            }
        }

        public static string _ttx_dhl_incoterms_beleg_verwenden_nicht_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_incoterms_beleg_verwenden_nicht_editierbar", resourceCulture);
            }
        }

        public static string _ttx_dhl_nicht_editierbar {
            get {
                return ResourceManager.GetString("_ttx_dhl_nicht_editierbar", resourceCulture);
            }
        }

        public static string _ttx_dpd_cloud_webservice {
            get {
                return ResourceManager.GetString("_ttx_dpd_cloud_webservice", resourceCulture);
            }
        }
    }
}
