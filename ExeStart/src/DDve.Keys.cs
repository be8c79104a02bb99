/*
 * Integer constants of DDve, one per setting number, declared in ascending order from 15 to 1970
 * with gaps between them. Because they are const, the compiler copies each value into every place
 * that uses it, so a changed number reaches another assembly only once that assembly is rebuilt.
 * As compile-time constants they can also stand in switch case labels and attribute arguments,
 * where a static readonly field could not.
 */
namespace ExeStart
{
    public partial class DDve
    {
        // The numbers of the settings, for the settings forms that pick a setting by its number:
        // each constant is the number in its name.
        public const int _ve15Aenderung_entlang_der_Applikation_Faktur_der = 15;
        /// <summary>
        /// The numbers are not contiguous: 15, 20 and 22 are followed directly by 114, so a loop
        /// over a numeric range meets numbers for which no constant is declared here.
        /// </summary>
        public const int _ve20Aenderung_entlang_der_Applikation_Verkauf_offen_und_nachbestell_mit_Breitenchargen = 20;
        public const int _ve22Faktur_der_Verkauf_offen_und_nachbestell_mit_Breitenchargen = 22;
        public const int _ve114foto_erst_nach_foto = 114;
        public const int _ve118Veausgang_mit_dimm_dialog = 118;
        public const int _ve166FAX = 166;
        public const int _ve530ELO = 530;
        public const int _ve732Kopie_uebernehmen_von_eloaktivbelegart = 732;
        public const int _ve831Tan_Benachrichtigungen_anzeigen = 831;
        public const int _ve832RSSFeed = 832;
        public const int _ve956foto_nach_foto = 956;
        public const int _ve964Status = 964;
        public const int _ve965Aktion = 965;
        public const int _ve1167TAN_Modus = 1167;
        public const int _ve1217E_Mail = 1217;
        public const int _ve1307verwendung_statt_hauptserien = 1307;
        public const int _ve1308nur_nummernverwaltung_mit_farbabstand_verwenden = 1308;
        public const int _ve1318Schema = 1318;
        public const int _ve1334Schnittstelle_zu_Logistik = 1334;
        public const int _ve1544Kunden_und_oder_Artikelnummern_fuer_Lfrgeschwindigkeit_verwenden = 1544;
        public const int _ve1623HinweiseAufLieferschein = 1623;
        public const int _ve1648SSCC_im_Lieferschein_in_Lagerzugang_aktivieren = 1648;
        public const int _ve1794Abbildung = 1794;
        public const int _ve1796Emails_Belegreferenz = 1796;
        public const int _ve1817Mhd_ist = 1817;
        public const int _ve1825auftrag_im_lo_buchen = 1825;
        public const int _ve1851Standardlagerort = 1851;
        public const int _ve1927_kzz_B1s_Art_8 = 1927;
        public const int _ve1970_pps_lager_buchung = 1970;
    }
}
