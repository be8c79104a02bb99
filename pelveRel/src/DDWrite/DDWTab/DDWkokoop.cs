/*
 * Sets up the KOKOOP table of extra operations and adds a row check of its own. The constructor
 * sets the key kookz, twelve field definitions and the _vb_Koop edit right, then calls fInit.
 * fRowPruefenPlus reports a field error on kooprkz when that field is filled and Bf.Vk_par_pruefen
 * does not accept its integer value.
 */
using System;
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Zusatzoperationen mit DefinitionsTabelle KOKOOP
    /// </summary>
    sealed class DDWkokoop : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkokoop()
        {
            ecDbTabName = "KOKOOP";
            ecPrimKeyFeldName1 = "kookz";

            // kooarkat carries kokatar, the same value that KOKATDEF gives its itkatdef field.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kookz", new DDfeldDef("C", 4, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kootext", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kooprkz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kooproz", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koonurek", new DDfeldDef("I", 0, 0, 0, 3, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kooexpformat", new DDfeldDef("I", 0, 0, 0, 1, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobelimp", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobelexp1", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobelexp2", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "koobelexp3", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kooarkat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kokatar", false, false, "", "", -1, false) },
                { "koofestbetr", new DDfeldDef("N", 9, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_Koop;
            fInit();
        }

        /// <summary>
        /// protected Methode. Prüft die Datenzeile auf Korrektheit SPEZIFISCHE PRÜFUNGEN.
        /// Jede Klasse, die von DDW000 erbt, sollte sich eine solche Prüfung definieren.
        /// </summary>
        /// <param name="oRow">Referenz auf die zu prüfende Datenzeile</param>
        /// <returns>Rückgabe String. Nichtleer = Fehler</returns>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            // The list starts empty and receives at most one entry, from the kooprkz check below.
            DDretPruefListe oRet = new DDretPruefListe();

            // An empty kooprkz passes without calling Vk_par_pruefen. For example, kooprkz = 7 is
            // passed to Vk_par_pruefen as 7, and if it returns false the message _tsg_36 is
            // attached to kooprkz.
            if (!oRow.IsFieldEmpty("kooprkz") && !Bf.Vk_par_pruefen(oRow.GetInt("kooprkz")))
            {
                //Der Vorkalkulationsparameter ist nicht in der Tabelle vepardef gefunden worden!
                oRet.fAddFeldFehlerText(ecDbTabName, "kooprkz", dnI18n.Properties.Resources._tsg_36);
            }
            return oRet;
        }
    }
}
