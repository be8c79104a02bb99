namespace dnI18n.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dnI18n.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string _externe_id_alle_ersetzt {
            get {
                return ResourceManager.GetString("_externe_id_alle_ersetzt", resourceCulture);
            }
        }
        
        public static string _externe_id_ersetzt {
            get {
                return ResourceManager.GetString("_externe_id_ersetzt", resourceCulture);
            }
        }
        
        public static string _externe_id_erste_ersetzt {
            get {
                return ResourceManager.GetString("_externe_id_erste_ersetzt", resourceCulture);
            }
        }
        
        public static string _externe_id_nicht_zugeordnet {
            get {
                return ResourceManager.GetString("_externe_id_nicht_zugeordnet", resourceCulture);
            }
        }
        
        public static string _externe_id_ve_beruecksichtigen {
            get {
                return ResourceManager.GetString("_externe_id_ve_beruecksichtigen", resourceCulture);
            }
        }
        
        public static string _f0010_entweder_arnr_or_hrnr {
            get {
                return ResourceManager.GetString("_f0010_entweder_arnr_or_hrnr", resourceCulture);
            }
        }
        
        public static string _f0010_or_bestnr {
            get {
                return ResourceManager.GetString("_f0010_or_bestnr", resourceCulture);
            }
        }
        
        public static string _f0010_or_ean_angegeben {
            get {
                return ResourceManager.GetString("_f0010_or_ean_angegeben", resourceCulture);
            }
        }
        
        public static string _f1152_1_keine_umbuchung {
            get {
                return ResourceManager.GetString("_f1152_1_keine_umbuchung", resourceCulture);
            }
        }
        
        public static string _f1152_7_saldo {
            get {
                return ResourceManager.GetString("_f1152_7_saldo", resourceCulture);
            }
        }
        
        public static string _f1152_8_nicht_null {
            get {
                return ResourceManager.GetString("_f1152_8_nicht_null", resourceCulture);
            }
        }
        
        public static string _f1152_saldo_nicht_null {
            get {
                return ResourceManager.GetString("_f1152_saldo_nicht_null", resourceCulture);
            }
        }
        
        public static string _f1153_markierte_eintraege_kennzeichnen {
            get {
                return ResourceManager.GetString("_f1153_markierte_eintraege_kennzeichnen", resourceCulture);
            }
        }
        
        public static string _f1154_1_alle_oder_keine {
            get {
                return ResourceManager.GetString("_f1154_1_alle_oder_keine", resourceCulture);
            }
        }
        
        public static string _f1154_2_offen {
            get {
                return ResourceManager.GetString("_f1154_2_offen", resourceCulture);
            }
        }
        
        public static string _f1154_3_pro_man_ausgleich {
            get {
                return ResourceManager.GetString("_f1154_3_pro_man_ausgleich", resourceCulture);
            }
        }
        
        public static string _f1154_4_alle {
            get {
                return ResourceManager.GetString("_f1154_4_alle", resourceCulture);
            }
        }
        
        public static string _f1154_5_soll_haben {
            get {
                return ResourceManager.GetString("_f1154_5_soll_haben", resourceCulture);
            }
        }
        
        public static string _f1154_6_pro_op {
            get {
                return ResourceManager.GetString("_f1154_6_pro_op", resourceCulture);
            }
        }
        
        public static string _f1154_alle_oder_keine_sv {
            get {
                return ResourceManager.GetString("_f1154_alle_oder_keine_sv", resourceCulture);
            }
        }
        
        public static string _f1155_verschied_waeh_keine_umbuch {
            get {
                return ResourceManager.GetString("_f1155_verschied_waeh_keine_umbuch", resourceCulture);
            }
        }
        
        public static string _f1156_connect_fehler {
            get {
                return ResourceManager.GetString("_f1156_connect_fehler", resourceCulture);
            }
        }
        
        public static string _f1156_connect_fehler2 {
            get {
                return ResourceManager.GetString("_f1156_connect_fehler2", resourceCulture);
            }
        }
        
        public static string _f1157_funktion_mitesc_abbrechen {
            get {
                return ResourceManager.GetString("_f1157_funktion_mitesc_abbrechen", resourceCulture);
            }
        }
        
        public static string _f1158_keindtiformat {
            get {
                return ResourceManager.GetString("_f1158_keindtiformat", resourceCulture);
            }
        }
        
        public static string _fehlerhafter_sqlbefehl {
            get {
                return ResourceManager.GetString("_fehlerhafter_sqlbefehl", resourceCulture);
            }
        }
        
        public static string _fivbcapt_1 {
            get {
                return ResourceManager.GetString("_fivbcapt_1", resourceCulture);
            }
        }
        
        public static string _fivbcapt_10 {
            get {
                return ResourceManager.GetString("_fivbcapt_10", resourceCulture);
            }
        }
        
        public static string _fivbcapt_100 {
            get {
                return ResourceManager.GetString("_fivbcapt_100", resourceCulture);
            }
        }
        
        public static string _fivbcapt_101 {
            get {
                return ResourceManager.GetString("_fivbcapt_101", resourceCulture);
            }
        }
        
        public static string _fivbcapt_102 {
            get {
                return ResourceManager.GetString("_fivbcapt_102", resourceCulture);
            }
        }
        
        public static string _fivbcapt_103 {
            get {
                return ResourceManager.GetString("_fivbcapt_103", resourceCulture);
            }
        }
        
        public static string _fivbcapt_104 {
            get {
                return ResourceManager.GetString("_fivbcapt_104", resourceCulture);
            }
        }
        
        public static string _fivbcapt_105 {
            get {
                return ResourceManager.GetString("_fivbcapt_105", resourceCulture);
            }
        }
        
        public static string _fivbcapt_106 {
            get {
                return ResourceManager.GetString("_fivbcapt_106", resourceCulture);
            }
        }
        
        public static string _fivbcapt_107 {
            get {
                return ResourceManager.GetString("_fivbcapt_107", resourceCulture);
            }
        }
        
        public static string _fivbcapt_108 {
            get {
                return ResourceManager.GetString("_fivbcapt_108", resourceCulture);
            }
        }
        
        public static string _fivbcapt_109 {
            get {
                return ResourceManager.GetString("_fivbcapt_109", resourceCulture);
            }
        }
        
        public static string _fivbcapt_11 {
            get {
                return ResourceManager.GetString("_fivbcapt_11", resourceCulture);
            }
        }
        
        public static string _fivbcapt_110 {
            get {
                return ResourceManager.GetString("_fivbcapt_110", resourceCulture);
            }
        }
        
        public static string _fivbcapt_111 {
            get {
                return ResourceManager.GetString("_fivbcapt_111", resourceCulture);
            }
        }
        
        public static string _fivbcapt_112 {
            get {
                return ResourceManager.GetString("_fivbcapt_112", resourceCulture);
            }
        }
        
        public static string _fivbcapt_113 {
            get {
                return ResourceManager.GetString("_fivbcapt_113", resourceCulture);
            }
        }
        
        public static string _fivbcapt_114 {
            get {
                return ResourceManager.GetString("_fivbcapt_114", resourceCulture);
            }
        }
        
        public static string _fivbcapt_115 {
            get {
                return ResourceManager.GetString("_fivbcapt_115", resourceCulture);
            }
        }
        
        public static string _fivbcapt_117 {
            get {
                return ResourceManager.GetString("_fivbcapt_117", resourceCulture);
            }
        }
        
        public static string _fivbcapt_118 {
            get {
                return ResourceManager.GetString("_fivbcapt_118", resourceCulture);
            }
        }
        
        public static string _fivbcapt_119 {
            get {
                return ResourceManager.GetString("_fivbcapt_119", resourceCulture);
            }
        }
        
        public static string _fivbcapt_12 {
            get {
                return ResourceManager.GetString("_fivbcapt_12", resourceCulture);
            }
        }
        
        public static string _fivbcapt_120 {
            get {
                return ResourceManager.GetString("_fivbcapt_120", resourceCulture);
            }
        }
        
        public static string _fivbcapt_121 {
            get {
                return ResourceManager.GetString("_fivbcapt_121", resourceCulture);
            }
        }
        
        public static string _fivbcapt_122 {
            get {
                return ResourceManager.GetString("_fivbcapt_122", resourceCulture);
            }
        }
        
        public static string _fivbcapt_123 {
            get {
                return ResourceManager.GetString("_fivbcapt_123", resourceCulture);
            }
        }
        
        public static string _fivbcapt_124 {
            get {
                return ResourceManager.GetString("_fivbcapt_124", resourceCulture);
            }
        }
        
        public static string _fivbcapt_125 {
            get {
                return ResourceManager.GetString("_fivbcapt_125", resourceCulture);
            }
        }
        
        public static string _fivbcapt_126 {
            get {
                return ResourceManager.GetString("_fivbcapt_126", resourceCulture);
            }
        }
        
        public static string _fivbcapt_127 {
            get {
                return ResourceManager.GetString("_fivbcapt_127", resourceCulture);
            }
        }
        
        public static string _fivbcapt_128 {
            get {
                return ResourceManager.GetString("_fivbcapt_128", resourceCulture);
            }
        }
        
        public static string _fivbcapt_129 {
            get {
                return ResourceManager.GetString("_fivbcapt_129", resourceCulture);
            }
        }
        
        public static string _fivbcapt_13 {
            get {
                return ResourceManager.GetString("_fivbcapt_13", resourceCulture);
            }
        }
        
        public static string _fivbcapt_130 {
            get {
                return ResourceManager.GetString("_fivbcapt_130", resourceCulture);
            }
        }
        
        public static string _fivbcapt_131 {
            get {
                return ResourceManager.GetString("_fivbcapt_131", resourceCulture);
            }
        }
        
        public static string _fivbcapt_132 {
            get {
                return ResourceManager.GetString("_fivbcapt_132", resourceCulture);
            }
        }
        
        public static string _fivbcapt_133 {
            get {
                return ResourceManager.GetString("_fivbcapt_133", resourceCulture);
            }
        }
        
        public static string _fivbcapt_134 {
            get {
                return ResourceManager.GetString("_fivbcapt_134", resourceCulture);
            }
        }
        
        public static string _fivbcapt_135 {
            get {
                return ResourceManager.GetString("_fivbcapt_135", resourceCulture);
            }
        }
        
        public static string _fivbcapt_136 {
            get {
                return ResourceManager.GetString("_fivbcapt_136", resourceCulture);
            }
        }
        
        public static string _fivbcapt_137 {
            get {
                return ResourceManager.GetString("_fivbcapt_137", resourceCulture);
            }
        }
        
        public static string _fivbcapt_138 {
            get {
                return ResourceManager.GetString("_fivbcapt_138", resourceCulture);
            }
        }
        
        public static string _fivbcapt_139 {
            get {
                return ResourceManager.GetString("_fivbcapt_139", resourceCulture);
            }
        }
        
        public static string _fivbcapt_14 {
            get {
                return ResourceManager.GetString("_fivbcapt_14", resourceCulture);
            }
        }
        
        public static string _fivbcapt_140 {
            get {
                return ResourceManager.GetString("_fivbcapt_140", resourceCulture);
            }
        }
        
        public static string _fivbcapt_141 {
            get {
                return ResourceManager.GetString("_fivbcapt_141", resourceCulture);
            }
        }
        
        public static string _fivbcapt_142 {
            get {
                return ResourceManager.GetString("_fivbcapt_142", resourceCulture);
            }
        }
        
        public static string _fivbcapt_143 {
            get {
                return ResourceManager.GetString("_fivbcapt_143", resourceCulture);
            }
        }
        
        public static string _fivbcapt_144 {
            get {
                return ResourceManager.GetString("_fivbcapt_144", resourceCulture);
            }
        }
        
        public static string _fivbcapt_145 {
            get {
                return ResourceManager.GetString("_fivbcapt_145", resourceCulture);
            }
        }
        
        public static string _fivbcapt_146 {
            get {
                return ResourceManager.GetString("_fivbcapt_146", resourceCulture);
            }
        }
        
        public static string _fivbcapt_147 {
            get {
                return ResourceManager.GetString("_fivbcapt_147", resourceCulture);
            }
        }
        
        public static string _fivbcapt_148 {
            get {
                return ResourceManager.GetString("_fivbcapt_148", resourceCulture);
            }
        }
        
        public static string _fivbcapt_149 {
            get {
                return ResourceManager.GetString("_fivbcapt_149", resourceCulture);
            }
        }
        
        public static string _fivbcapt_15 {
            get {
                return ResourceManager.GetString("_fivbcapt_15", resourceCulture);
            }
        }
        
        public static string _fivbcapt_150 {
            get {
                return ResourceManager.GetString("_fivbcapt_150", resourceCulture);
            }
        }
        
        public static string _fivbcapt_151 {
            get {
                return ResourceManager.GetString("_fivbcapt_151", resourceCulture);
            }
        }
        
        public static string _fivbcapt_152 {
            get {
                return ResourceManager.GetString("_fivbcapt_152", resourceCulture);
            }
        }
        
        public static string _fivbcapt_16 {
            get {
                return ResourceManager.GetString("_fivbcapt_16", resourceCulture);
            }
        }
        
        public static string _fivbcapt_17 {
            get {
                return ResourceManager.GetString("_fivbcapt_17", resourceCulture);
            }
        }
        
        public static string _fivbcapt_18 {
            get {
                return ResourceManager.GetString("_fivbcapt_18", resourceCulture);
            }
        }
        
        public static string _fivbcapt_19 {
            get {
                return ResourceManager.GetString("_fivbcapt_19", resourceCulture);
            }
        }
        
        public static string _fivbcapt_2 {
            get {
                return ResourceManager.GetString("_fivbcapt_2", resourceCulture);
            }
        }
        
        public static string _fivbcapt_20 {
            get {
                return ResourceManager.GetString("_fivbcapt_20", resourceCulture);
            }
        }
        
        public static string _fivbcapt_21 {
            get {
                return ResourceManager.GetString("_fivbcapt_21", resourceCulture);
            }
        }
        
        public static string _fivbcapt_22 {
            get {
                return ResourceManager.GetString("_fivbcapt_22", resourceCulture);
            }
        }
        
        public static string _fivbcapt_23 {
            get {
                return ResourceManager.GetString("_fivbcapt_23", resourceCulture);
            }
        }
        
        public static string _fivbcapt_24 {
            get {
                return ResourceManager.GetString("_fivbcapt_24", resourceCulture);
            }
        }
        
        public static string _fivbcapt_25 {
            get {
                return ResourceManager.GetString("_fivbcapt_25", resourceCulture);
            }
        }
        
        public static string _fivbcapt_26 {
            get {
                return ResourceManager.GetString("_fivbcapt_26", resourceCulture);
            }
        }
        
        public static string _fivbcapt_27 {
            get {
                return ResourceManager.GetString("_fivbcapt_27", resourceCulture);
            }
        }
        
        public static string _fivbcapt_28 {
            get {
                return ResourceManager.GetString("_fivbcapt_28", resourceCulture);
            }
        }
        
        public static string _fivbcapt_29 {
            get {
                return ResourceManager.GetString("_fivbcapt_29", resourceCulture);
            }
        }
        
        public static string _fivbcapt_3 {
            get {
                return ResourceManager.GetString("_fivbcapt_3", resourceCulture);
            }
        }
        
        public static string _fivbcapt_30 {
            get {
                return ResourceManager.GetString("_fivbcapt_30", resourceCulture);
            }
        }
        
        public static string _fivbcapt_32 {
            get {
                return ResourceManager.GetString("_fivbcapt_32", resourceCulture);
            }
        }
        
        public static string _fivbcapt_33 {
            get {
                return ResourceManager.GetString("_fivbcapt_33", resourceCulture);
            }
        }
        
        public static string _fivbcapt_34 {
            get {
                return ResourceManager.GetString("_fivbcapt_34", resourceCulture);
            }
        }
        
        public static string _fivbcapt_35 {
            get {
                return ResourceManager.GetString("_fivbcapt_35", resourceCulture);
            }
        }
        
        public static string _fivbcapt_36 {
            get {
                return ResourceManager.GetString("_fivbcapt_36", resourceCulture);
            }
        }
        
        public static string _fivbcapt_37 {
            get {
                return ResourceManager.GetString("_fivbcapt_37", resourceCulture);
            }
        }
        
        public static string _fivbcapt_38 {
            get {
                return ResourceManager.GetString("_fivbcapt_38", resourceCulture);
            }
        }
        
        public static string _fivbcapt_39 {
            get {
                return ResourceManager.GetString("_fivbcapt_39", resourceCulture);
            }
        }
        
        public static string _fivbcapt_4 {
            get {
                return ResourceManager.GetString("_fivbcapt_4", resourceCulture);
            }
        }
        
        public static string _fivbcapt_40 {
            get {
                return ResourceManager.GetString("_fivbcapt_40", resourceCulture);
            }
        }
        
        public static string _fivbcapt_41 {
            get {
                return ResourceManager.GetString("_fivbcapt_41", resourceCulture);
            }
        }
        
        public static string _fivbcapt_42 {
            get {
                return ResourceManager.GetString("_fivbcapt_42", resourceCulture);
            }
        }
        
        public static string _fivbcapt_43 {
            get {
                return ResourceManager.GetString("_fivbcapt_43", resourceCulture);
            }
        }
        
        public static string _fivbcapt_44 {
            get {
                return ResourceManager.GetString("_fivbcapt_44", resourceCulture);
            }
        }
        
        public static string _fivbcapt_45 {
            get {
                return ResourceManager.GetString("_fivbcapt_45", resourceCulture);
            }
        }
        
        public static string _fivbcapt_46 {
            get {
                return ResourceManager.GetString("_fivbcapt_46", resourceCulture);
            }
        }
        
        public static string _fivbcapt_47 {
            get {
                return ResourceManager.GetString("_fivbcapt_47", resourceCulture);
            }
        }
        
        public static string _fivbcapt_48 {
            get {
                return ResourceManager.GetString("_fivbcapt_48", resourceCulture);
            }
        }
        
        public static string _fivbcapt_49 {
            get {
                return ResourceManager.GetString("_fivbcapt_49", resourceCulture);
            }
        }
        
        public static string _fivbcapt_5 {
            get {
                return ResourceManager.GetString("_fivbcapt_5", resourceCulture);
            }
        }
        
        public static string _fivbcapt_50 {
            get {
                return ResourceManager.GetString("_fivbcapt_50", resourceCulture);
            }
        }
        
        public static string _fivbcapt_51 {
            get {
                return ResourceManager.GetString("_fivbcapt_51", resourceCulture);
            }
        }
        
        public static string _fivbcapt_52 {
            get {
                return ResourceManager.GetString("_fivbcapt_52", resourceCulture);
            }
        }
        
        public static string _fivbcapt_53 {
            get {
                return ResourceManager.GetString("_fivbcapt_53", resourceCulture);
            }
        }
        
        public static string _fivbcapt_54 {
            get {
                return ResourceManager.GetString("_fivbcapt_54", resourceCulture);
            }
        }
        
        public static string _fivbcapt_55 {
            get {
                return ResourceManager.GetString("_fivbcapt_55", resourceCulture);
            }
        }
        
        public static string _fivbcapt_56 {
            get {
                return ResourceManager.GetString("_fivbcapt_56", resourceCulture);
            }
        }
        
        public static string _fivbcapt_57 {
            get {
                return ResourceManager.GetString("_fivbcapt_57", resourceCulture);
            }
        }
        
        public static string _fivbcapt_58 {
            get {
                return ResourceManager.GetString("_fivbcapt_58", resourceCulture);
            }
        }
        
        public static string _fivbcapt_59 {
            get {
                return ResourceManager.GetString("_fivbcapt_59", resourceCulture);
            }
        }
        
        public static string _fivbcapt_6 {
            get {
                return ResourceManager.GetString("_fivbcapt_6", resourceCulture);
            }
        }
        
        public static string _fivbcapt_60 {
            get {
                return ResourceManager.GetString("_fivbcapt_60", resourceCulture);
            }
        }
        
        public static string _fivbcapt_61 {
            get {
                return ResourceManager.GetString("_fivbcapt_61", resourceCulture);
            }
        }
        
        public static string _fivbcapt_62 {
            get {
                return ResourceManager.GetString("_fivbcapt_62", resourceCulture);
            }
        }
        
        public static string _fivbcapt_63 {
            get {
                return ResourceManager.GetString("_fivbcapt_63", resourceCulture);
            }
        }
        
        public static string _fivbcapt_64 {
            get {
                return ResourceManager.GetString("_fivbcapt_64", resourceCulture);
            }
        }
        
        public static string _fivbcapt_65 {
            get {
                return ResourceManager.GetString("_fivbcapt_65", resourceCulture);
            }
        }
        
        public static string _fivbcapt_66 {
            get {
                return ResourceManager.GetString("_fivbcapt_66", resourceCulture);
            }
        }
        
        public static string _fivbcapt_67 {
            get {
                return ResourceManager.GetString("_fivbcapt_67", resourceCulture);
            }
        }
        
        public static string _fivbcapt_68 {
            get {
                return ResourceManager.GetString("_fivbcapt_68", resourceCulture);
            }
        }
        
        public static string _fivbcapt_7 {
            get {
                return ResourceManager.GetString("_fivbcapt_7", resourceCulture);
            }
        }
        
        public static string _fivbcapt_71 {
            get {
                return ResourceManager.GetString("_fivbcapt_71", resourceCulture);
            }
        }
        
        public static string _fivbcapt_72 {
            get {
                return ResourceManager.GetString("_fivbcapt_72", resourceCulture);
            }
        }
        
        public static string _fivbcapt_73 {
            get {
                return ResourceManager.GetString("_fivbcapt_73", resourceCulture);
            }
        }
        
        public static string _fivbcapt_74 {
            get {
                return ResourceManager.GetString("_fivbcapt_74", resourceCulture);
            }
        }
        
        public static string _fivbcapt_75 {
            get {
                return ResourceManager.GetString("_fivbcapt_75", resourceCulture);
            }
        }
        
        public static string _fivbcapt_76 {
            get {
                return ResourceManager.GetString("_fivbcapt_76", resourceCulture);
            }
        }
        
        public static string _fivbcapt_77 {
            get {
                return ResourceManager.GetString("_fivbcapt_77", resourceCulture);
            }
        }
        
        public static string _fivbcapt_78 {
            get {
                return ResourceManager.GetString("_fivbcapt_78", resourceCulture);
            }
        }
        
        public static string _fivbcapt_79 {
            get {
                return ResourceManager.GetString("_fivbcapt_79", resourceCulture);
            }
        }
        
        public static string _fivbcapt_8 {
            get {
                return ResourceManager.GetString("_fivbcapt_8", resourceCulture);
            }
        }
        
        public static string _fivbcapt_80 {
            get {
                return ResourceManager.GetString("_fivbcapt_80", resourceCulture);
            }
        }
        
        public static string _fivbcapt_81 {
            get {
                return ResourceManager.GetString("_fivbcapt_81", resourceCulture);
            }
        }
        
        public static string _fivbcapt_82 {
            get {
                return ResourceManager.GetString("_fivbcapt_82", resourceCulture);
            }
        }
        
        public static string _fivbcapt_83 {
            get {
                return ResourceManager.GetString("_fivbcapt_83", resourceCulture);
            }
        }
        
        public static string _fivbcapt_84 {
            get {
                return ResourceManager.GetString("_fivbcapt_84", resourceCulture);
            }
        }
        
        public static string _fivbcapt_85 {
            get {
                return ResourceManager.GetString("_fivbcapt_85", resourceCulture);
            }
        }
        
        public static string _fivbcapt_86 {
            get {
                return ResourceManager.GetString("_fivbcapt_86", resourceCulture);
            }
        }
        
        public static string _fivbcapt_87 {
            get {
                return ResourceManager.GetString("_fivbcapt_87", resourceCulture);
            }
        }
        
        public static string _fivbcapt_88 {
            get {
                return ResourceManager.GetString("_fivbcapt_88", resourceCulture);
            }
        }
        
        public static string _fivbcapt_89 {
            get {
                return ResourceManager.GetString("_fivbcapt_89", resourceCulture);
            }
        }
        
        public static string _fivbcapt_9 {
            get {
                return ResourceManager.GetString("_fivbcapt_9", resourceCulture);
            }
        }
        
        public static string _fivbcapt_90 {
            get {
                return ResourceManager.GetString("_fivbcapt_90", resourceCulture);
            }
        }
        
        public static string _fivbcapt_91 {
            get {
                return ResourceManager.GetString("_fivbcapt_91", resourceCulture);
            }
        }
        
        public static string _fivbcapt_92 {
            get {
                return ResourceManager.GetString("_fivbcapt_92", resourceCulture);
            }
        }
        
        public static string _fivbcapt_93 {
            get {
                return ResourceManager.GetString("_fivbcapt_93", resourceCulture);
            }
        }
        
        public static string _fivbcapt_94 {
            get {
                return ResourceManager.GetString("_fivbcapt_94", resourceCulture);
            }
        }
        
        public static string _fivbcapt_95 {
            get {
                return ResourceManager.GetString("_fivbcapt_95", resourceCulture);
            }
        }
        
        public static string _fivbcapt_96 {
            get {
                return ResourceManager.GetString("_fivbcapt_96", resourceCulture);
            }
        }
        
        public static string _fivbcapt_97 {
            get {
                return ResourceManager.GetString("_fivbcapt_97", resourceCulture);
            }
        }
        
        public static string _fivbcapt_98 {
            get {
                return ResourceManager.GetString("_fivbcapt_98", resourceCulture);
            }
        }
        
        public static string _fivbcapt_99 {
            get {
                return ResourceManager.GetString("_fivbcapt_99", resourceCulture);
            }
        }
        
        public static string _ft1120_2_fehlt {
            get {
                return ResourceManager.GetString("_ft1120_2_fehlt", resourceCulture);
            }
        }
        
        public static string _ft1120_eintrag_akteuller_sts {
            get {
                return ResourceManager.GetString("_ft1120_eintrag_akteuller_sts", resourceCulture);
            }
        }
        
        public static string _ft1121_sts_fuer_periode {
            get {
                return ResourceManager.GetString("_ft1121_sts_fuer_periode", resourceCulture);
            }
        }
        
        public static string _ft1122_2_buchen_ohne_sts {
            get {
                return ResourceManager.GetString("_ft1122_2_buchen_ohne_sts", resourceCulture);
            }
        }
        
        public static string _ft1122_eintraege_ohne_sts {
            get {
                return ResourceManager.GetString("_ft1122_eintraege_ohne_sts", resourceCulture);
            }
        }
        
        public static string _ft1123_ohne_uva {
            get {
                return ResourceManager.GetString("_ft1123_ohne_uva", resourceCulture);
            }
        }
        
        public static string _ft1124_2_keine_korrekte_uva {
            get {
                return ResourceManager.GetString("_ft1124_2_keine_korrekte_uva", resourceCulture);
            }
        }
        
        public static string _ft1124_mehrfache_sts_konto_zuordnung {
            get {
                return ResourceManager.GetString("_ft1124_mehrfache_sts_konto_zuordnung", resourceCulture);
            }
        }
        
        public static string _i0001_eintrag_wird_standard {
            get {
                return ResourceManager.GetString("_i0001_eintrag_wird_standard", resourceCulture);
            }
        }
        
        public static string _paypal_ergebnis_fehler {
            get {
                return ResourceManager.GetString("_paypal_ergebnis_fehler", resourceCulture);
            }
        }
        
        public static string _paypal_ok_sql_falsch {
            get {
                return ResourceManager.GetString("_paypal_ok_sql_falsch", resourceCulture);
            }
        }
        
        public static string _paypal_zugriff_fehler {
            get {
                return ResourceManager.GetString("_paypal_zugriff_fehler", resourceCulture);
            }
        }
        
        public static string _t0000_funk_steht_noch_nicht_zur_verfuegung {
            get {
                return ResourceManager.GetString("_t0000_funk_steht_noch_nicht_zur_verfuegung", resourceCulture);
            }
        }
        
        public static string _t0001_1_datei_ist_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_t0001_1_datei_ist_zzt_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0001_2 {
            get {
                return ResourceManager.GetString("_t0001_2", resourceCulture);
            }
        }
        
        public static string _t0001_datei_ist_zzt_gesperrt {
            get {
                return ResourceManager.GetString("_t0001_datei_ist_zzt_gesperrt", resourceCulture);
            }
        }
        
        public static string _t0002_1_datenbank {
            get {
                return ResourceManager.GetString("_t0002_1_datenbank", resourceCulture);
            }
        }
        
        public static string _t0002_2_nicht_gefunden {
            get {
                return ResourceManager.GetString("_t0002_2_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string _t0002_3_neuen_pfad_eingeben {
            get {
                return ResourceManager.GetString("_t0002_3_neuen_pfad_eingeben", resourceCulture);
            }
        }
        
        public static string _t0003_2_historischeliste_kann_ab {
            get {
                return ResourceManager.GetString("_t0003_2_historischeliste_kann_ab", resourceCulture);
            }
        }
        
        public static string _t0003_2_neuestammdaten_anlegen {
            get {
                return ResourceManager.GetString("_t0003_2_neuestammdaten_anlegen", resourceCulture);
            }
        }
        
        public static string _t0003_3_erstellt_werden {
            get {
                return ResourceManager.GetString("_t0003_3_erstellt_werden", resourceCulture);
            }
        }
        
        public static string _t0003_3_historischeliste_zahldatum {
            get {
                return ResourceManager.GetString("_t0003_3_historischeliste_zahldatum", resourceCulture);
            }
        }
        
        public static string _t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden {
            get {
                return ResourceManager.GetString("_t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden", resourceCulture);
            }
        }
        
        public static string _t0004_kein_suchbegriff_eingegeben_alle_daten {
            get {
                return ResourceManager.GetString("_t0004_kein_suchbegriff_eingegeben_alle_daten", resourceCulture);
            }
        }
        
        public static string _t0005_keine_position_ausgewaehlt {
            get {
                return ResourceManager.GetString("_t0005_keine_position_ausgewaehlt", resourceCulture);
            }
        }
        
        public static string _t0006_aenderungen_durchfuehren {
            get {
                return ResourceManager.GetString("_t0006_aenderungen_durchfuehren", resourceCulture);
            }
        }
        
        public static string _t0007_aenderungen_verwerfen {
            get {
                return ResourceManager.GetString("_t0007_aenderungen_verwerfen", resourceCulture);
            }
        }
        
        public static string _t0008_daten_speichern {
            get {
                return ResourceManager.GetString("_t0008_daten_speichern", resourceCulture);
            }
        }
        
        public static string _t0009_menge_muss_durch_menge_der_gruppe_teilb_sein {
            get {
                return ResourceManager.GetString("_t0009_menge_muss_durch_menge_der_gruppe_teilb_sein", resourceCulture);
            }
        }
        
        public static string _t0010_eingabe_ungueltig {
            get {
                return ResourceManager.GetString("_t0010_eingabe_ungueltig", resourceCulture);
            }
        }
        
        public static string _t0011_steuersatz_aendern {
            get {
                return ResourceManager.GetString("_t0011_steuersatz_aendern", resourceCulture);
            }
        }
        
        public static string _t0012_keine_positionen_gespeichert {
            get {
                return ResourceManager.GetString("_t0012_keine_positionen_gespeichert", resourceCulture);
            }
        }
        
        public static string _t0013_position_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0013_position_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0014_keine_position_in_bearbeitung {
            get {
                return ResourceManager.GetString("_t0014_keine_position_in_bearbeitung", resourceCulture);
            }
        }
        
        public static string _t0015_position_loeschen {
            get {
                return ResourceManager.GetString("_t0015_position_loeschen", resourceCulture);
            }
        }
    }
}
