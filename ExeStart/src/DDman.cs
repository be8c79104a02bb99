/*
 * Reads per-client settings as integers out of the tagged text held in AppGlob.VfpDotNetXml_Man.
 * Each n-property passes its own key name to GetManKeyInt, which cuts out the text between the
 * opening and closing _MAN tags for that key and converts it to int. Each c-property asks for the
 * same key and turns the int back into its decimal string. Nothing is cached, so every property
 * read scans the current text again. ExtractMandantFromDBField turns a stored field value into a
 * key name by stripping known prefixes, then uses the same lookup.
 */
using System;
using VFPToolkit;

namespace ExeStart
{
    public partial class DDman
	{
        #region Man



        /// <summary>
        /// Only the string argument decides which tag is read, so it must match the tag name after
        /// "_MAN." exactly. Renaming a property without changing its string leaves the lookup
        /// unchanged.
        /// </summary>
        public static int nAel { get { return GetManKeyInt("nAel"); } }
        public static int nAktiverMandant { get { return GetManKeyInt("nAktiverMandant"); } }
        public static int nAvk { get { return GetManKeyInt("nAvk"); } }
        public static int nBearbeiter { get { return GetManKeyInt("nBearbeiter"); } }
        public static int nBelegtexte { get { return GetManKeyInt("nBelegtexte"); } }
        public static int nEmailtexte { get { return GetManKeyInt("nEmailtexte"); } }
        public static int nFilialen { get { return GetManKeyInt("nFilialen"); } }
        public static int nGebiete { get { return GetManKeyInt("nGebiete"); } }
        public static int nGeschaeftsbereiche { get { return GetManKeyInt("nGeschaeftsbereiche"); } }
        public static int nHersteller { get { return GetManKeyInt("nHersteller"); } }
        public static int nKassenbon { get { return GetManKeyInt("nKassenbon"); } }
        public static int nKatAel { get { return GetManKeyInt("nKatAel"); } }
        public static int nKatArtikel { get { return GetManKeyInt("nKatArtikel"); } }
        public static int nKatDokumente { get { return GetManKeyInt("nKatDokumente"); } }
        public static int nKatKunden { get { return GetManKeyInt("nKatKunden"); } }
        public static int nKatKurzNotizen { get { return GetManKeyInt("nKatKurzNotizen"); } }
        public static int nKatLieferanten { get { return GetManKeyInt("nKatLieferanten"); } }
        public static int nKatMitarbeiter { get { return GetManKeyInt("nKatMitarbeiter"); } }
        public static int nKoEkUpd { get { return GetManKeyInt("nKoEkUpd"); } }
        public static int nKokomanb { get { return GetManKeyInt("nKokomanb"); } }
        public static int nKowetx { get { return GetManKeyInt("nKowetx"); } }
        public static int nKunden { get { return GetManKeyInt("nKunden"); } }
        public static int nLief { get { return GetManKeyInt("nLief"); } }
        public static int nMandantLagerorte { get { return GetManKeyInt("nMandantLagerorte"); } }
        public static int nMengenEinheiten { get { return GetManKeyInt("nMengenEinheiten"); } }
        public static int nMerkAusrichtung { get { return GetManKeyInt("nMerkAusrichtung"); } }
        public static int nMerkAutorisierung { get { return GetManKeyInt("nMerkAutorisierung"); } }
        public static int nMerkOrganisation { get { return GetManKeyInt("nMerkOrganisation"); } }
        public static int nMerkSpezialisierung { get { return GetManKeyInt("nMerkSpezialisierung"); } }
        public static int nMerkStruktur { get { return GetManKeyInt("nMerkStruktur"); } }
        public static int nMerkTyp { get { return GetManKeyInt("nMerkTyp"); } }
        public static int nMitarb { get { return GetManKeyInt("nMitarb"); } }
        public static int nMwst { get { return GetManKeyInt("nMwst"); } }
        public static int nParamversSchnittstellen { get { return GetManKeyInt("nParamversSchnittstellen"); } }
        public static int nPreisEinheiten { get { return GetManKeyInt("nPreisEinheiten"); } }
        public static int nPrinter { get { return GetManKeyInt("nPrinter"); } }
        public static int nProjekte { get { return GetManKeyInt("nProjekte"); } }
        public static int nRabatt { get { return GetManKeyInt("nRabatt"); } }
        public static int nSuchFenster { get { return GetManKeyInt("nSuchFenster"); } }
        public static int nVersandArt { get { return GetManKeyInt("nVersandArt"); } }
        public static int nVoreinstellungen { get { return GetManKeyInt("nVoreinstellungen"); } }
        public static int nWerkstattGarantie { get { return GetManKeyInt("nWerkstattGarantie"); } }
        public static int nWerkstattStati { get { return GetManKeyInt("nWerkstattStati"); } }
        public static int nWerkstattTerminarten { get { return GetManKeyInt("nWerkstattTerminarten"); } }
        public static int nWerkstattZub { get { return GetManKeyInt("nWerkstattZub"); } }
        public static int nWmKat { get { return GetManKeyInt("nWmKat"); } }

        /// <summary>
        /// These pass the n-prefixed key, so cAel is always nAel in string form. Because the value
        /// goes through the int conversion, stored text "007" comes back as "7", and a non-numeric
        /// entry fails here just as it does for the int property.
        /// </summary>
        public static string cAel { get { return GetManKeyString("nAel"); } }
        public static string cAktiverMandant { get { return GetManKeyString("nAktiverMandant"); } }
        public static string cAvk { get { return GetManKeyString("nAvk"); } }
        public static string cBearbeiter { get { return GetManKeyString("nBearbeiter"); } }
        public static string cBelegtexte { get { return GetManKeyString("nBelegtexte"); } }
        public static string cEmailtexte { get { return GetManKeyString("nEmailtexte"); } }
        public static string cFilialen { get { return GetManKeyString("nFilialen"); } }
        public static string cGebiete { get { return GetManKeyString("nGebiete"); } }
        public static string cGeschaeftsbereiche { get { return GetManKeyString("nGeschaeftsbereiche"); } }
        public static string cHersteller { get { return GetManKeyString("nHersteller"); } }
        public static string cKassenbon { get { return GetManKeyString("nKassenbon"); } }
        public static string cKatAel { get { return GetManKeyString("nKatAel"); } }
        public static string cKatArtikel { get { return GetManKeyString("nKatArtikel"); } }
        public static string cKatDokumente { get { return GetManKeyString("nKatDokumente"); } }
        public static string cKatKunden { get { return GetManKeyString("nKatKunden"); } }
        public static string cKatKurzNotizen { get { return GetManKeyString("nKatKurzNotizen"); } }
        public static string cKatLieferanten { get { return GetManKeyString("nKatLieferanten"); } }
        public static string cKatMitarbeiter { get { return GetManKeyString("nKatMitarbeiter"); } }
        public static string cKoEkUpd { get { return GetManKeyString("nKoEkUpd"); } }
        public static string cKokomanb { get { return GetManKeyString("nKokomanb"); } }
        public static string cKowetx { get { return GetManKeyString("nKowetx"); } }
        public static string cKunden { get { return GetManKeyString("nKunden"); } }
        public static string cLief { get { return GetManKeyString("nLief"); } }
        public static string cMandantLagerorte { get { return GetManKeyString("nMandantLagerorte"); } }
        public static string cMengenEinheiten { get { return GetManKeyString("nMengenEinheiten"); } }
        public static string cMerkAusrichtung { get { return GetManKeyString("nMerkAusrichtung"); } }
        public static string cMerkAutorisierung { get { return GetManKeyString("nMerkAutorisierung"); } }
        public static string cMerkOrganisation { get { return GetManKeyString("nMerkOrganisation"); } }
        public static string cMerkSpezialisierung { get { return GetManKeyString("nMerkSpezialisierung"); } }
        public static string cMerkStruktur { get { return GetManKeyString("nMerkStruktur"); } }
        public static string cMerkTyp { get { return GetManKeyString("nMerkTyp"); } }
        public static string cMitarb { get { return GetManKeyString("nMitarb"); } }
        public static string cMwst { get { return GetManKeyString("nMwst"); } }
        public static string cParamversSchnittstellen { get { return GetManKeyString("nParamversSchnittstellen"); } }
        public static string cPreisEinheiten { get { return GetManKeyString("nPreisEinheiten"); } }
        public static string cPrinter { get { return GetManKeyString("nPrinter"); } }
        public static string cProjekte { get { return GetManKeyString("nProjekte"); } }
        public static string cRabatt { get { return GetManKeyString("nRabatt"); } }
        public static string cSuchFenster { get { return GetManKeyString("nSuchFenster"); } }
        public static string cVersandArt { get { return GetManKeyString("nVersandArt"); } }
        public static string cVoreinstellungen { get { return GetManKeyString("nVoreinstellungen"); } }
        public static string cWerkstattGarantie { get { return GetManKeyString("nWerkstattGarantie"); } }
        public static string cWerkstattStati { get { return GetManKeyString("nWerkstattStati"); } }
        public static string cWerkstattTerminarten { get { return GetManKeyString("nWerkstattTerminarten"); } }
        public static string cWerkstattZub { get { return GetManKeyString("nWerkstattZub"); } }
        public static string cWmKat { get { return GetManKeyString("nWmKat"); } }

        private static int GetManKeyInt(string cKz)
        {
            // The tag name is "_MAN." plus the trimmed key, so both "nAel" and " nAel " produce
            // the pair <_MAN.nAel> and </_MAN.nAel>.
            string manKeyCmp = "_MAN." + cKz.Trim();
            // Takes the text enclosed by the two tags; for example "<_MAN.nAel>3</_MAN.nAel>"
            // yields "3".
            string manKeyVal = Strings.StrExtract(AppGlob.VfpDotNetXml_Man, "<" + manKeyCmp + ">", "</" + manKeyCmp + ">", 1, 1);

            // Convert.ToInt32 accepts surrounding whitespace, so " 3 " gives 3. It throws
            // FormatException for text that is not a whole number, such as "3.5" or "abc", and
            // OverflowException for values outside the int range.
            int manKeyInt = Convert.ToInt32(manKeyVal);

            return manKeyInt;
        }

        /// <summary>
        /// Shares the int path, so a non-numeric entry throws rather than being returned as raw
        /// text.
        /// </summary>
        private static string GetManKeyString(string cKz)
        {
            return GetManKeyInt(cKz).ToString();
        }

        /// <summary>
        /// Extrahiert die Mandanten-Nummer aus des in der DBF vorhandenen Formats "MDAT.DBF B25 _GNACCESS02" und weitere
        /// </summary>
        /// <param name="fieldMandd"></param>
        /// <returns></returns>
        public static int ExtractMandantFromDBField(string fieldMandd)
        {
            // Upper-casing makes the prefix checks case-insensitive, so "_gnMandant02" is handled
            // like "_GNMANDANT02". It also means the key suffix passed on later is upper case. A
            // null argument throws at this call.
            fieldMandd = fieldMandd.ToUpper();
            // Only values starting with "_GN" are resolved. Any other value, including an empty
            // string, returns 0 without reading the settings text.
            if (fieldMandd.StartsWith("_GN"))
            {
                // Drops the three-character "_GN" prefix; for example, "_GNDSMAINMANDANT02" leaves
                // "DSMAINMANDANT02".
                String caseMandant = fieldMandd.Substring(3);

                // "DSMAIN" is removed first, then an optional "MANDANT" after it. So
                // "DSMAINMANDANT02" becomes "02", and "DSMAIN02" also becomes "02".
                if (caseMandant.StartsWith("DSMAIN"))
                {
                    caseMandant = caseMandant.Substring(6);
                    if (caseMandant.StartsWith("MANDANT"))
                    {
                        caseMandant = caseMandant.Substring(7);
                    }
                }
                else if (caseMandant.StartsWith("MANDANT"))
                {
                    // Without a leading DSMAIN, a leading "MANDANT" alone is removed, so
                    // "MANDANT02" becomes "02". Any other remainder, such as "ACCESS02" from
                    // "_GNACCESS02", is passed on unchanged.
                    caseMandant = caseMandant.Substring(7);
                }

                // The remainder gets the "n" prefix used by the key names. So "02" looks up the
                // tag _MAN.n02, and "ACCESS02" looks up _MAN.nACCESS02. A value of exactly "_GN"
                // leaves an empty remainder and looks up _MAN.n.
                return GetManKeyInt("n" + caseMandant);
            }
            else
                return 0;
        }

        #endregion Man
    }
}
