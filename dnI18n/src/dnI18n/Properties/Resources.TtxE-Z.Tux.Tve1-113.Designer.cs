#pragma warning disable 1591

namespace dnI18n.Properties {
    
    
    public partial class Resources {
        
        public static string _ttxeingabevon {
            get {
                return ResourceManager.GetString("_ttxeingabevon", resourceCulture);
            }
        }
        
        public static string _ttxeinkaufverkauf {
            get {
                return ResourceManager.GetString("_ttxeinkaufverkauf", resourceCulture);
            }
        }
        
        public static string _ttxeinkaufwareneingang {
            get {
                return ResourceManager.GetString("_ttxeinkaufwareneingang", resourceCulture);
            }
        }
        
        public static string _ttxeinkaufweverkauf {
            get {
                return ResourceManager.GetString("_ttxeinkaufweverkauf", resourceCulture);
            }
        }
        
        public static string _ttxexporterfolgt {
            get {
                return ResourceManager.GetString("_ttxexporterfolgt", resourceCulture);
            }
        }
        
        public static string _ttxexportlaeuft {
            get {
                return ResourceManager.GetString("_ttxexportlaeuft", resourceCulture);
            }
        }
        
        public static string _ttxfehler {
            get {
                return ResourceManager.GetString("_ttxfehler", resourceCulture);
            }
        }
        
        public static string _ttxkanneingabe {
            get {
                return ResourceManager.GetString("_ttxkanneingabe", resourceCulture);
            }
        }
        
        public static string _ttxkommissionierzone {
            get {
                return ResourceManager.GetString("_ttxkommissionierzone", resourceCulture);
            }
        }

        public static string _ttxksstatk {
            get {
                return ResourceManager.GetString("_ttxksstatk", resourceCulture);
            }
        }

        public static string _ttxlagerdefekt {
            get {
                return ResourceManager.GetString("_ttxlagerdefekt", resourceCulture);
            }
        }
        
        public static string _ttxlagerfehlbestand {
            get {
                return ResourceManager.GetString("_ttxlagerfehlbestand", resourceCulture);
            }
        }
        
        public static string _ttxlagerrueckgabe {
            get {
                return ResourceManager.GetString("_ttxlagerrueckgabe", resourceCulture);
            }
        }
        
        public static string _ttxlieferscheinruecksendung {
            get {
                return ResourceManager.GetString("_ttxlieferscheinruecksendung", resourceCulture);
            }
        }
        
        public static string _ttxlogistik {
            get {
                return ResourceManager.GetString("_ttxlogistik", resourceCulture);
            }
        }
        
        public static string _ttxmoduldsanla {
            get {
                return ResourceManager.GetString("_ttxmoduldsanla", resourceCulture);
            }
        }
        
        public static string _ttxopen_database {
            get {
                return ResourceManager.GetString("_ttxopen_database", resourceCulture);
            }
        }
        
        public static string _ttxpflichteingabe {
            get {
                return ResourceManager.GetString("_ttxpflichteingabe", resourceCulture);
            }
        }
        
        public static string _ttxpollingversanddaten {
            get {
                return ResourceManager.GetString("_ttxpollingversanddaten", resourceCulture);
            }
        }
        
        public static string _ttxsperrgut {
            get {
                return ResourceManager.GetString("_ttxsperrgut", resourceCulture);
            }
        }
        
        public static string _ttxve1909_1 {
            get {
                return ResourceManager.GetString("_ttxve1909_1", resourceCulture);
            }
        }
        
        public static string _ttxve1909_2 {
            get {
                return ResourceManager.GetString("_ttxve1909_2", resourceCulture);
            }
        }
        
        public static string _ttxve1909_3 {
            get {
                return ResourceManager.GetString("_ttxve1909_3", resourceCulture);
            }
        }

        public static string _ttxve1909_4 {
            get {
                return ResourceManager.GetString("_ttxve1909_4", resourceCulture);
            }
        }
        
        public static string _ttxve1909_5 {
            get {
                return ResourceManager.GetString("_ttxve1909_5", resourceCulture);
            }
        }
        
        public static string _ttxve1957_1958 {
            get {
                return ResourceManager.GetString("_ttxve1957_1958", resourceCulture);
            }
        }
        
        public static string _ttxweiterebehaelter {
            get {
                return ResourceManager.GetString("_ttxweiterebehaelter", resourceCulture);
            }
        }
        
        public static string _ttxzeichenerforderlich {
            get {
                return ResourceManager.GetString("_ttxzeichenerforderlich", resourceCulture);
            }
        }
        
        public static string _ttxzu {
            get {
                return ResourceManager.GetString("_ttxzu", resourceCulture);
            }
        }
        
        public static string _tux_angelegt {
            get {
                return ResourceManager.GetString("_tux_angelegt", resourceCulture);
            }
        }
        
        public static string _tux_ba1_datensicherung {
            get {
                return ResourceManager.GetString("_tux_ba1_datensicherung", resourceCulture);
            }
        }
        
        public static string _tux_ba2_laeuft {
            get {
                return ResourceManager.GetString("_tux_ba2_laeuft", resourceCulture);
            }
        }
        
        public static string _tux_bewegungsdaten_werden_reorganisiert {
            get {
                return ResourceManager.GetString("_tux_bewegungsdaten_werden_reorganisiert", resourceCulture);
            }
        }
        
        public static string _tux_datenbank {
            get {
                return ResourceManager.GetString("_tux_datenbank", resourceCulture);
            }
        }
        
        public static string _tux_datenbank_wird_initialisiert {
            get {
                return ResourceManager.GetString("_tux_datenbank_wird_initialisiert", resourceCulture);
            }
        }
        
        public static string _tux_geprueft {
            get {
                return ResourceManager.GetString("_tux_geprueft", resourceCulture);
            }
        }
        
        public static string _tux_indiziert {
            get {
                return ResourceManager.GetString("_tux_indiziert", resourceCulture);
            }
        }
        
        public static string _tux_kann_dauern {
            get {
                return ResourceManager.GetString("_tux_kann_dauern", resourceCulture);
            }
        }
        
        public static string _tux_modifiziert {
            get {
                return ResourceManager.GetString("_tux_modifiziert", resourceCulture);
            }
        }
        
        public static string _tux_neue_tabelle {
            get {
                return ResourceManager.GetString("_tux_neue_tabelle", resourceCulture);
            }
        }
        
        public static string _tux_ok01 {
            get {
                return ResourceManager.GetString("_tux_ok01", resourceCulture);
            }
        }
        
        public static string _tux_ok02 {
            get {
                return ResourceManager.GetString("_tux_ok02", resourceCulture);
            }
        }
        
        public static string _tux_ok03 {
            get {
                return ResourceManager.GetString("_tux_ok03", resourceCulture);
            }
        }
        
        public static string _tux_ok04 {
            get {
                return ResourceManager.GetString("_tux_ok04", resourceCulture);
            }
        }
        
        public static string _tux_ok05 {
            get {
                return ResourceManager.GetString("_tux_ok05", resourceCulture);
            }
        }
        
        public static string _tux_ok06 {
            get {
                return ResourceManager.GetString("_tux_ok06", resourceCulture);
            }
        }
        
        public static string _tux_ok07 {
            get {
                return ResourceManager.GetString("_tux_ok07", resourceCulture);
            }
        }
        
        public static string _tux_ok08 {
            get {
                return ResourceManager.GetString("_tux_ok08", resourceCulture);
            }
        }
        
        public static string _tux_ok09 {
            get {
                return ResourceManager.GetString("_tux_ok09", resourceCulture);
            }
        }
        
        public static string _tux_ok10 {
            get {
                return ResourceManager.GetString("_tux_ok10", resourceCulture);
            }
        }
        
        public static string _tux_ok11 {
            get {
                return ResourceManager.GetString("_tux_ok11", resourceCulture);
            }
        }
        
        public static string _tux_ok12 {
            get {
                return ResourceManager.GetString("_tux_ok12", resourceCulture);
            }
        }
        
        public static string _tux_okfrage {
            get {
                return ResourceManager.GetString("_tux_okfrage", resourceCulture);
            }
        }
        
        public static string _tux_referentielle_integritaet_fuer_dsanla_ergaenzen {
            get {
                return ResourceManager.GetString("_tux_referentielle_integritaet_fuer_dsanla_ergaenzen", resourceCulture);
            }
        }
        
        public static string _tux_referentielle_integritaet_fuer_dsanla_ergaenzt {
            get {
                return ResourceManager.GetString("_tux_referentielle_integritaet_fuer_dsanla_ergaenzt", resourceCulture);
            }
        }
        
        public static string _tux_ri_daten_konnten_nicht_festgelegt_werden {
            get {
                return ResourceManager.GetString("_tux_ri_daten_konnten_nicht_festgelegt_werden", resourceCulture);
            }
        }
        
        public static string _tux_sql_01 {
            get {
                return ResourceManager.GetString("_tux_sql_01", resourceCulture);
            }
        }
        
        public static string _tux_sql_02 {
            get {
                return ResourceManager.GetString("_tux_sql_02", resourceCulture);
            }
        }
        
        public static string _tux_sql_03 {
            get {
                return ResourceManager.GetString("_tux_sql_03", resourceCulture);
            }
        }
        
        public static string _tux_stcheckok {
            get {
                return ResourceManager.GetString("_tux_stcheckok", resourceCulture);
            }
        }
        
        public static string _tux_stcheckok_00 {
            get {
                return ResourceManager.GetString("_tux_stcheckok_00", resourceCulture);
            }
        }
        
        public static string _tux_stcheckok_01 {
            get {
                return ResourceManager.GetString("_tux_stcheckok_01", resourceCulture);
            }
        }
        
        public static string _tux_stcheckok_02 {
            get {
                return ResourceManager.GetString("_tux_stcheckok_02", resourceCulture);
            }
        }
        
        public static string _tux_stueberprabr {
            get {
                return ResourceManager.GetString("_tux_stueberprabr", resourceCulture);
            }
        }
        
        public static string _tux_stupdateabr {
            get {
                return ResourceManager.GetString("_tux_stupdateabr", resourceCulture);
            }
        }
        
        public static string _tux_stupdateok {
            get {
                return ResourceManager.GetString("_tux_stupdateok", resourceCulture);
            }
        }
        
        public static string _tux_stversionok {
            get {
                return ResourceManager.GetString("_tux_stversionok", resourceCulture);
            }
        }
        
        public static string _tux_stvorueberpruefung {
            get {
                return ResourceManager.GetString("_tux_stvorueberpruefung", resourceCulture);
            }
        }
        
        public static string _tux_tabelle {
            get {
                return ResourceManager.GetString("_tux_tabelle", resourceCulture);
            }
        }
        
        public static string _tux_up01 {
            get {
                return ResourceManager.GetString("_tux_up01", resourceCulture);
            }
        }
        
        public static string _tux_up02 {
            get {
                return ResourceManager.GetString("_tux_up02", resourceCulture);
            }
        }
        
        public static string _tux_up03 {
            get {
                return ResourceManager.GetString("_tux_up03", resourceCulture);
            }
        }
        
        public static string _tux_up04 {
            get {
                return ResourceManager.GetString("_tux_up04", resourceCulture);
            }
        }
        
        public static string _tux_up05 {
            get {
                return ResourceManager.GetString("_tux_up05", resourceCulture);
            }
        }
        
        public static string _tux_up06 {
            get {
                return ResourceManager.GetString("_tux_up06", resourceCulture);
            }
        }
        
        public static string _tux_up07 {
            get {
                return ResourceManager.GetString("_tux_up07", resourceCulture);
            }
        }
        
        public static string _tux_upfrage {
            get {
                return ResourceManager.GetString("_tux_upfrage", resourceCulture);
            }
        }
        
        public static string _tux_uv1_ueberpruefung_version_laeuft {
            get {
                return ResourceManager.GetString("_tux_uv1_ueberpruefung_version_laeuft", resourceCulture);
            }
        }
        
        public static string _tux_uv2_ueberpruefung_abgeschlossen {
            get {
                return ResourceManager.GetString("_tux_uv2_ueberpruefung_abgeschlossen", resourceCulture);
            }
        }
        
        public static string _tux_warnung_es_wurde_keine_prozedurdatei_gefunden {
            get {
                return ResourceManager.GetString("_tux_warnung_es_wurde_keine_prozedurdatei_gefunden", resourceCulture);
            }
        }
        
        public static string _tux_wird_angelegt {
            get {
                return ResourceManager.GetString("_tux_wird_angelegt", resourceCulture);
            }
        }
        
        public static string _tux_wird_geprueft {
            get {
                return ResourceManager.GetString("_tux_wird_geprueft", resourceCulture);
            }
        }
        
        public static string _tux_wird_modifiziert {
            get {
                return ResourceManager.GetString("_tux_wird_modifiziert", resourceCulture);
            }
        }
        
        public static string _tux_wird_reorganisiert {
            get {
                return ResourceManager.GetString("_tux_wird_reorganisiert", resourceCulture);
            }
        }
        
        public static string _tve_1 {
            get {
                return ResourceManager.GetString("_tve_1", resourceCulture);
            }
        }
        
        public static string _tve_10 {
            get {
                return ResourceManager.GetString("_tve_10", resourceCulture);
            }
        }
        
        public static string _tve_100 {
            get {
                return ResourceManager.GetString("_tve_100", resourceCulture);
            }
        }
        
        public static string _tve_1030 {
            get {
                return ResourceManager.GetString("_tve_1030", resourceCulture);
            }
        }
        
        public static string _tve_1031 {
            get {
                return ResourceManager.GetString("_tve_1031", resourceCulture);
            }
        }
        
        public static string _tve_1032 {
            get {
                return ResourceManager.GetString("_tve_1032", resourceCulture);
            }
        }
        
        public static string _tve_1033 {
            get {
                return ResourceManager.GetString("_tve_1033", resourceCulture);
            }
        }

        public static string _tve_1034 {
            get {
                return ResourceManager.GetString("_tve_1034", resourceCulture);
            }
        }
        
        public static string _tve_1035 {
            get {
                return ResourceManager.GetString("_tve_1035", resourceCulture);
            }
        }
        
        public static string _tve_1036 {
            get {
                return ResourceManager.GetString("_tve_1036", resourceCulture);
            }
        }
        
        public static string _tve_1037 {
            get {
                return ResourceManager.GetString("_tve_1037", resourceCulture);
            }
        }
        
        public static string _tve_1038 {
            get {
                return ResourceManager.GetString("_tve_1038", resourceCulture);
            }
        }
        
        public static string _tve_1039 {
            get {
                return ResourceManager.GetString("_tve_1039", resourceCulture);
            }
        }
        
        public static string _tve_1040 {
            get {
                return ResourceManager.GetString("_tve_1040", resourceCulture);
            }
        }
        
        public static string _tve_1041 {
            get {
                return ResourceManager.GetString("_tve_1041", resourceCulture);
            }
        }
        
        public static string _tve_1042 {
            get {
                return ResourceManager.GetString("_tve_1042", resourceCulture);
            }
        }
        
        public static string _tve_1043 {
            get {
                return ResourceManager.GetString("_tve_1043", resourceCulture);
            }
        }
        
        public static string _tve_1044 {
            get {
                return ResourceManager.GetString("_tve_1044", resourceCulture);
            }
        }
        
        public static string _tve_1045 {
            get {
                return ResourceManager.GetString("_tve_1045", resourceCulture);
            }
        }
        
        public static string _tve_1046 {
            get {
                return ResourceManager.GetString("_tve_1046", resourceCulture);
            }
        }
        
        public static string _tve_1047 {
            get {
                return ResourceManager.GetString("_tve_1047", resourceCulture);
            }
        }
        
        public static string _tve_1048 {
            get {
                return ResourceManager.GetString("_tve_1048", resourceCulture);
            }
        }
        
        public static string _tve_1050 {
            get {
                return ResourceManager.GetString("_tve_1050", resourceCulture);
            }
        }
        
        public static string _tve_1054 {
            get {
                return ResourceManager.GetString("_tve_1054", resourceCulture);
            }
        }
        
        public static string _tve_1057 {
            get {
                return ResourceManager.GetString("_tve_1057", resourceCulture);
            }
        }
        
        public static string _tve_1058 {
            get {
                return ResourceManager.GetString("_tve_1058", resourceCulture);
            }
        }
        
        public static string _tve_1059 {
            get {
                return ResourceManager.GetString("_tve_1059", resourceCulture);
            }
        }
        
        public static string _tve_106 {
            get {
                return ResourceManager.GetString("_tve_106", resourceCulture);
            }
        }
        
        public static string _tve_1060 {
            get {
                return ResourceManager.GetString("_tve_1060", resourceCulture);
            }
        }
        
        public static string _tve_1061 {
            get {
                return ResourceManager.GetString("_tve_1061", resourceCulture);
            }
        }
        
        public static string _tve_1062 {
            get {
                return ResourceManager.GetString("_tve_1062", resourceCulture);
            }
        }
        
        public static string _tve_1063 {
            get {
                return ResourceManager.GetString("_tve_1063", resourceCulture);
            }
        }
        
        public static string _tve_1064 {
            get {
                return ResourceManager.GetString("_tve_1064", resourceCulture);
            }
        }
        
        public static string _tve_1065 {
            get {
                return ResourceManager.GetString("_tve_1065", resourceCulture);
            }
        }
        
        public static string _tve_1066 {
            get {
                return ResourceManager.GetString("_tve_1066", resourceCulture);
            }
        }
        
        public static string _tve_1067 {
            get {
                return ResourceManager.GetString("_tve_1067", resourceCulture);
            }
        }
        
        public static string _tve_1068 {
            get {
                return ResourceManager.GetString("_tve_1068", resourceCulture);
            }
        }
        
        public static string _tve_1069 {
            get {
                return ResourceManager.GetString("_tve_1069", resourceCulture);
            }
        }
        
        public static string _tve_107 {
            get {
                return ResourceManager.GetString("_tve_107", resourceCulture);
            }
        }
        
        public static string _tve_1070 {
            get {
                return ResourceManager.GetString("_tve_1070", resourceCulture);
            }
        }
        
        public static string _tve_1071 {
            get {
                return ResourceManager.GetString("_tve_1071", resourceCulture);
            }
        }
        
        public static string _tve_1072 {
            get {
                return ResourceManager.GetString("_tve_1072", resourceCulture);
            }
        }
        
        public static string _tve_1073 {
            get {
                return ResourceManager.GetString("_tve_1073", resourceCulture);
            }
        }
        
        public static string _tve_1074 {
            get {
                return ResourceManager.GetString("_tve_1074", resourceCulture);
            }
        }
        
        public static string _tve_1075 {
            get {
                return ResourceManager.GetString("_tve_1075", resourceCulture);
            }
        }
        
        public static string _tve_1076 {
            get {
                return ResourceManager.GetString("_tve_1076", resourceCulture);
            }
        }
        
        public static string _tve_1077 {
            get {
                return ResourceManager.GetString("_tve_1077", resourceCulture);
            }
        }

        public static string _tve_1078 {
            get {
                return ResourceManager.GetString("_tve_1078", resourceCulture);
            }
        }
        
        public static string _tve_1079 {
            get {
                return ResourceManager.GetString("_tve_1079", resourceCulture);
            }
        }
        
        public static string _tve_108 {
            get {
                return ResourceManager.GetString("_tve_108", resourceCulture);
            }
        }
        
        public static string _tve_1080 {
            get {
                return ResourceManager.GetString("_tve_1080", resourceCulture);
            }
        }
        
        public static string _tve_1081 {
            get {
                return ResourceManager.GetString("_tve_1081", resourceCulture);
            }
        }
        
        public static string _tve_1082 {
            get {
                return ResourceManager.GetString("_tve_1082", resourceCulture);
            }
        }
        
        public static string _tve_1083 {
            get {
                return ResourceManager.GetString("_tve_1083", resourceCulture);
            }
        }
        
        public static string _tve_1084 {
            get {
                return ResourceManager.GetString("_tve_1084", resourceCulture);
            }
        }
        
        public static string _tve_1088 {
            get {
                return ResourceManager.GetString("_tve_1088", resourceCulture);
            }
        }
        
        public static string _tve_1089 {
            get {
                return ResourceManager.GetString("_tve_1089", resourceCulture);
            }
        }
        
        public static string _tve_109 {
            get {
                return ResourceManager.GetString("_tve_109", resourceCulture);
            }
        }
        
        public static string _tve_1092 {
            get {
                return ResourceManager.GetString("_tve_1092", resourceCulture);
            }
        }
        
        public static string _tve_1094 {
            get {
                return ResourceManager.GetString("_tve_1094", resourceCulture);
            }
        }
        
        public static string _tve_11 {
            get {
                return ResourceManager.GetString("_tve_11", resourceCulture);
            }
        }
        
        public static string _tve_110 {
            get {
                return ResourceManager.GetString("_tve_110", resourceCulture);
            }
        }
        
        public static string _tve_1101 {
            get {
                return ResourceManager.GetString("_tve_1101", resourceCulture);
            }
        }
        
        public static string _tve_1102 {
            get {
                return ResourceManager.GetString("_tve_1102", resourceCulture);
            }
        }
        
        public static string _tve_1103 {
            get {
                return ResourceManager.GetString("_tve_1103", resourceCulture);
            }
        }
        
        public static string _tve_1104 {
            get {
                return ResourceManager.GetString("_tve_1104", resourceCulture);
            }
        }
        
        public static string _tve_1105 {
            get {
                return ResourceManager.GetString("_tve_1105", resourceCulture);
            }
        }
        
        public static string _tve_1106 {
            get {
                return ResourceManager.GetString("_tve_1106", resourceCulture);
            }
        }
        
        public static string _tve_1107 {
            get {
                return ResourceManager.GetString("_tve_1107", resourceCulture);
            }
        }
        
        public static string _tve_1108 {
            get {
                return ResourceManager.GetString("_tve_1108", resourceCulture);
            }
        }
        
        public static string _tve_1109 {
            get {
                return ResourceManager.GetString("_tve_1109", resourceCulture);
            }
        }
        
        public static string _tve_111 {
            get {
                return ResourceManager.GetString("_tve_111", resourceCulture);
            }
        }
        
        public static string _tve_1110 {
            get {
                return ResourceManager.GetString("_tve_1110", resourceCulture);
            }
        }
        
        public static string _tve_1111 {
            get {
                return ResourceManager.GetString("_tve_1111", resourceCulture);
            }
        }
        
        public static string _tve_1112 {
            get {
                return ResourceManager.GetString("_tve_1112", resourceCulture);
            }
        }
        
        public static string _tve_1113 {
            get {
                return ResourceManager.GetString("_tve_1113", resourceCulture);
            }
        }
        
        public static string _tve_1114 {
            get {
                return ResourceManager.GetString("_tve_1114", resourceCulture);
            }
        }
        
        public static string _tve_1119 {
            get {
                return ResourceManager.GetString("_tve_1119", resourceCulture);
            }
        }
        
        public static string _tve_112 {
            get {
                return ResourceManager.GetString("_tve_112", resourceCulture);
            }
        }
        
        public static string _tve_1120 {
            get {
                return ResourceManager.GetString("_tve_1120", resourceCulture);
            }
        }
        
        public static string _tve_1121 {
            get {
                return ResourceManager.GetString("_tve_1121", resourceCulture);
            }
        }
        
        public static string _tve_1122 {
            get {
                return ResourceManager.GetString("_tve_1122", resourceCulture);
            }
        }
        
        public static string _tve_1125 {
            get {
                return ResourceManager.GetString("_tve_1125", resourceCulture);
            }
        }
        
        public static string _tve_1126 {
            get {
                return ResourceManager.GetString("_tve_1126", resourceCulture);
            }
        }
        
        public static string _tve_1127 {
            get {
                return ResourceManager.GetString("_tve_1127", resourceCulture);
            }
        }
        
        public static string _tve_1128 {
            get {
                return ResourceManager.GetString("_tve_1128", resourceCulture);
            }
        }
        
        public static string _tve_1129 {
            get {
                return ResourceManager.GetString("_tve_1129", resourceCulture);
            }
        }
        
        public static string _tve_1130 {
            get {
                return ResourceManager.GetString("_tve_1130", resourceCulture);
            }
        }
        
        public static string _tve_1131 {
            get {
                return ResourceManager.GetString("_tve_1131", resourceCulture);
            }
        }
        
        public static string _tve_1132 {
            get {
                return ResourceManager.GetString("_tve_1132", resourceCulture);
            }
        }
        
        public static string _tve_1133 {
            get {
                return ResourceManager.GetString("_tve_1133", resourceCulture);
            }
        }
        
        public static string _tve_1134 {
            get {
                return ResourceManager.GetString("_tve_1134", resourceCulture);
            }
        }
        
        public static string _tve_1135 {
            get {
                return ResourceManager.GetString("_tve_1135", resourceCulture);
            }
        }
        
        public static string _tve_1136 {
            get {
                return ResourceManager.GetString("_tve_1136", resourceCulture);
            }
        }
        
        public static string _tve_1137 {
            get {
                return ResourceManager.GetString("_tve_1137", resourceCulture);
            }
        }
        
        public static string _tve_1138 {
            get {
                return ResourceManager.GetString("_tve_1138", resourceCulture);
            }
        }
        
        public static string _tve_1139 {
            get {
                return ResourceManager.GetString("_tve_1139", resourceCulture);
            }
        }
        
        public static string _tve_114 {
            get {
                return ResourceManager.GetString("_tve_114", resourceCulture);
            }
        }
        
        public static string _tve_1140 {
            get {
                return ResourceManager.GetString("_tve_1140", resourceCulture);
            }
        }
        
        public static string _tve_1143 {
            get {
                return ResourceManager.GetString("_tve_1143", resourceCulture);
            }
        }
        
        public static string _tve_1146 {
            get {
                return ResourceManager.GetString("_tve_1146", resourceCulture);
            }
        }
        
        public static string _tve_1149 {
            get {
                return ResourceManager.GetString("_tve_1149", resourceCulture);
            }
        }
        
        public static string _tve_115 {
            get {
                return ResourceManager.GetString("_tve_115", resourceCulture);
            }
        }
        
        public static string _tve_1150 {
            get {
                return ResourceManager.GetString("_tve_1150", resourceCulture);
            }
        }
        
        public static string _tve_1151 {
            get {
                return ResourceManager.GetString("_tve_1151", resourceCulture);
            }
        }
        
        public static string _tve_116 {
            get {
                return ResourceManager.GetString("_tve_116", resourceCulture);
            }
        }
        
        public static string _tve_1161 {
            get {
                return ResourceManager.GetString("_tve_1161", resourceCulture);
            }
        }
        
        public static string _tve_1162 {
            get {
                return ResourceManager.GetString("_tve_1162", resourceCulture);
            }
        }
        
        public static string _tve_1163 {
            get {
                return ResourceManager.GetString("_tve_1163", resourceCulture);
            }
        }
        
        public static string _tve_1164 {
            get {
                return ResourceManager.GetString("_tve_1164", resourceCulture);
            }
        }
        
        public static string _tve_1165 {
            get {
                return ResourceManager.GetString("_tve_1165", resourceCulture);
            }
        }
        
        public static string _tve_1166 {
            get {
                return ResourceManager.GetString("_tve_1166", resourceCulture);
            }
        }
        
        public static string _tve_1167 {
            get {
                return ResourceManager.GetString("_tve_1167", resourceCulture);
            }
        }
        
        public static string _tve_1168 {
            get {
                return ResourceManager.GetString("_tve_1168", resourceCulture);
            }
        }
        
        public static string _tve_1169 {
            get {
                return ResourceManager.GetString("_tve_1169", resourceCulture);
            }
        }
        
        public static string _tve_117 {
            get {
                return ResourceManager.GetString("_tve_117", resourceCulture);
            }
        }
        
        public static string _tve_1170 {
            get {
                return ResourceManager.GetString("_tve_1170", resourceCulture);
            }
        }
        
        public static string _tve_1171 {
            get {
                return ResourceManager.GetString("_tve_1171", resourceCulture);
            }
        }
        
        public static string _tve_1172 {
            get {
                return ResourceManager.GetString("_tve_1172", resourceCulture);
            }
        }
        
        public static string _tve_1173 {
            get {
                return ResourceManager.GetString("_tve_1173", resourceCulture);
            }
        }
        
        public static string _tve_1174 {
            get {
                return ResourceManager.GetString("_tve_1174", resourceCulture);
            }
        }
        
        public static string _tve_1175 {
            get {
                return ResourceManager.GetString("_tve_1175", resourceCulture);
            }
        }
        
        public static string _tve_1176 {
            get {
                return ResourceManager.GetString("_tve_1176", resourceCulture);
            }
        }
        
        public static string _tve_1177 {
            get {
                return ResourceManager.GetString("_tve_1177", resourceCulture);
            }
        }
        
        public static string _tve_1178 {
            get {
                return ResourceManager.GetString("_tve_1178", resourceCulture);
            }
        }
        
        public static string _tve_1179 {
            get {
                return ResourceManager.GetString("_tve_1179", resourceCulture);
            }
        }
        
        public static string _tve_118 {
            get {
                return ResourceManager.GetString("_tve_118", resourceCulture);
            }
        }
        
        public static string _tve_1180 {
            get {
                return ResourceManager.GetString("_tve_1180", resourceCulture);
            }
        }

        public static string _tve_1181 {
            get {
                return ResourceManager.GetString("_tve_1181", resourceCulture);
            }
        }
        
        public static string _tve_1182 {
            get {
                return ResourceManager.GetString("_tve_1182", resourceCulture);
            }
        }
        
        public static string _tve_1183 {
            get {
                return ResourceManager.GetString("_tve_1183", resourceCulture);
            }
        }
        
        public static string _tve_1184 {
            get {
                return ResourceManager.GetString("_tve_1184", resourceCulture);
            }
        }
        
        public static string _tve_1185 {
            get {
                return ResourceManager.GetString("_tve_1185", resourceCulture);
            }
        }
        
        public static string _tve_1186 {
            get {
                return ResourceManager.GetString("_tve_1186", resourceCulture);
            }
        }
        
        public static string _tve_1187 {
            get {
                return ResourceManager.GetString("_tve_1187", resourceCulture);
            }
        }
        
        public static string _tve_1188 {
            get {
                return ResourceManager.GetString("_tve_1188", resourceCulture);
            }
        }
        
        public static string _tve_119 {
            get {
                return ResourceManager.GetString("_tve_119", resourceCulture);
            }
        }

        public static string _tve_1190 {
            get {
                return ResourceManager.GetString("_tve_1190", resourceCulture);
            }
        }
        
        public static string _tve_1191 {
            get {
                return ResourceManager.GetString("_tve_1191", resourceCulture);
            }
        }
        
        public static string _tve_12 {
            get {
                return ResourceManager.GetString("_tve_12", resourceCulture);
            }
        }
        
        public static string _tve_120 {
            get {
                return ResourceManager.GetString("_tve_120", resourceCulture);
            }
        }
        
        public static string _tve_121 {
            get {
                return ResourceManager.GetString("_tve_121", resourceCulture);
            }
        }
        
        public static string _tve_1211 {
            get {
                return ResourceManager.GetString("_tve_1211", resourceCulture);
            }
        }
        
        public static string _tve_1212 {
            get {
                return ResourceManager.GetString("_tve_1212", resourceCulture);
            }
        }
        
        public static string _tve_1213 {
            get {
                return ResourceManager.GetString("_tve_1213", resourceCulture);
            }
        }
        
        public static string _tve_1214 {
            get {
                return ResourceManager.GetString("_tve_1214", resourceCulture);
            }
        }
        
        public static string _tve_1215 {
            get {
                return ResourceManager.GetString("_tve_1215", resourceCulture);
            }
        }
        
        public static string _tve_1216 {
            get {
                return ResourceManager.GetString("_tve_1216", resourceCulture);
            }
        }
        
        public static string _tve_1217 {
            get {
                return ResourceManager.GetString("_tve_1217", resourceCulture);
            }
        }
        
        public static string _tve_1218 {
            get {
                return ResourceManager.GetString("_tve_1218", resourceCulture);
            }
        }
        
        public static string _tve_1219 {
            get {
                return ResourceManager.GetString("_tve_1219", resourceCulture);
            }
        }
        
        public static string _tve_122 {
            get {
                return ResourceManager.GetString("_tve_122", resourceCulture);
            }
        }

        public static string _tve_1220 {
            get {
                return ResourceManager.GetString("_tve_1220", resourceCulture);
            }
        }
        
        public static string _tve_1221 {
            get {
                return ResourceManager.GetString("_tve_1221", resourceCulture);
            }
        }
        
        public static string _tve_1222 {
            get {
                return ResourceManager.GetString("_tve_1222", resourceCulture);
            }
        }
        
        public static string _tve_1223 {
            get {
                return ResourceManager.GetString("_tve_1223", resourceCulture);
            }
        }
        
        public static string _tve_1224 {
            get {
                return ResourceManager.GetString("_tve_1224", resourceCulture);
            }
        }
        
        public static string _tve_1225 {
            get {
                return ResourceManager.GetString("_tve_1225", resourceCulture);
            }
        }
        
        public static string _tve_1226 {
            get {
                return ResourceManager.GetString("_tve_1226", resourceCulture);
            }
        }

        public static string _tve_113 {
            get {
                return ResourceManager.GetString("_tve_113", resourceCulture);
            }
        }
    }
}
