using System;
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Lagerortprofile mit DefinitionsTabelle KOLAGP
    /// </summary>
    sealed class DDWkolagp : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkolagp()
        {
            // The profile type is a numeric key, and kolago.kolvstype refers to it.
            ecDbTabName = "kolagp";
            ecPrimKeyFeldName1 = "lpplvstype";                      //31 ->VE1531

            // lppfunc accepts list values 1 to 8, lppkomm is a bit field and lppprio must be 0 or
            // more.
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "lpplvstype", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "lppdesc", new DDfeldDef("C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "lppfunc", new DDfeldDef("I", 0, 0, 1, 8, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "lppkomm", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "lppprio", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "lppvpem", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "lppzbv1", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "lppzbv2", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "lppzbv3", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "lppzbv4", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
                { "lppzbv5", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
            };
            eFelder = oFelder;

            DDtabFeldListe oFremdKeys = new DDtabFeldListe
            {
                new DDtabFeldPaar("kolago", "kolvstype", "", 0),
            };
            eFremdKeys = oFremdKeys;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabkolagp;
            fInit();
        }

        /// <summary>
        /// protected Methode. Prüft die Datenzeile auf Korrektheit SPEZIFISCHE PRÜFUNGEN.
        /// </summary>
        /// <param name="oRow">Referenz auf die zu prüfende Datenzeile</param>
        /// <returns>Rückgabe String. Nichtleer = Fehler</returns>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRet = new DDretPruefListe();
            // Function type 5 is the one both checks below restrict.
            int nPruefIndex = 5;

            // With function 5, a set lppkomm flag is rejected. Since this is an else-if, a row
            // breaking both rules reports only this error.
            if (!oRow.IsFieldEmpty("lppkomm") && oRow.GetInt("lppfunc") == nPruefIndex)
            {
                //Wenn der Lagereintrag als kommssioniert gekenzeichnet ist, muss der Funktionstyp 'Kommissionierung' ausgeschlossen sein
                oRet.fAddFeldFehlerText(ecDbTabName, "", dnI18n.Properties.Resources._tsg_834);       //'Kommissioniert' schließt die Option Kommissionierung aus.
            }
            else if (oRow.GetInt("lppprio") > 0 && oRow.GetInt("lppfunc") == nPruefIndex)
            {
                //Wenn der Lagereintrag für Kommissionierung ist, muss der Prio auf 0 gesetzt sein.
                oRet.fAddFeldFehlerText(ecDbTabName, "", mellaVio.Properties.Resources._tsg_896);       //Kommissionierung muss den Prio-Wert 0 haben!	
            }
            return oRet;
        }
    }
}
