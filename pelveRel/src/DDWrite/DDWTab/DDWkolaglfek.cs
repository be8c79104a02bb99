using System;
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Kodetabelle Liefer-EK-Preise-Lagerzuordnung zur Artikelnummer mit DefinitionsTabelle KOLAGLFEK
    /// </summary>
    sealed class DDWkolaglfek : DDW000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDWkolaglfek()
        {
            // Four-part key: article, supplier, supplier scope and storage location. One price is
            // stored for each combination within the active scope value.
            ecDbTabName = "KOLAGLFEK";
            ecPrimKeyFeldName1 = "kqidnr";
            ecPrimKeyFeldName2 = "kqlfnr";
            ecPrimKeyFeldName3 = "kqlfmankey";
            ecPrimKeyFeldName4 = "kqlager";
            ecManKeyFeldName = "kqmankey";
            // The scope value is the active one, so every price row belongs to it.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef oFelder = new DDtabFelderDef
            {
                { "kqidnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "ael", false, false, "", "", -1, false) },
                { "kqlfnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "lief", false, false, "", "", -1, false) },
                { "kqlfmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 3, ExeStart.DDman.nLief, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kqlager", new DDfeldDef("C", 10, 0, 0, 0, "STRLIST,NE", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kqmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 5, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                { "kqekpreis", new DDfeldDef("N", 15, 2, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            };
            eFelder = oFelder;
            // No edit permission is defined for this table.
            elBerNichtDefiniert = true;
            fInit();
        }

        /// <summary>
        /// Initialisierungsmethode für Filter
        /// </summary>
        /// <param name="cFilterWert">Filterwert -> Id-Nr des Artikels (kqidnr)</param>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // The filter is hooked in only for a positive integer article number; with an empty,
            // non-numeric, zero or negative value the table is not filtered.
            if (int.TryParse(cFilterWert, out int nIdnr) && nIdnr > 0)
            {
                ecZusatzFilterFeldName = "kqidnr";
                ecZusatzFilterFeldWert = cFilterWert;

                // Zusatzfilter einhängen
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }

        /// <summary>
        /// protected Methode. Prüft die Datenzeile auf Korrektheit mit Zusatzprüfung, ob der Lieferant im Artikel enthalten ist
        /// </summary>
        /// <param name="oRow">Referenz auf die zu prüfende Datenzeile</param>
        /// <returns>Rückgabe String. Nichtleer = Fehler</returns>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            //Id-Nr vom Artikel kommt manchmal von der Zeile (Insert neuer Datensatz) und manchmal von ecZusatzFilterFeldWert,
            //da sie in Maske nicht anzeigt wird und sich nicht ändern darf.
            //Andererseits füllt die Methode die Zeile nicht immer. Z.B. wenn der Datensatz von der Maske gelöscht wird.
            int nIdNr = oRow.GetInt("kqidnr");

            // The article number comes from the row, for example on insert, or from the filter
            // when the row holds 0; for example kqidnr 0 with filter "123" checks article 123.
            if (nIdNr == 0 && !string.IsNullOrWhiteSpace(ecZusatzFilterFeldWert) && int.TryParse(ecZusatzFilterFeldWert, out int nFilter))
            {
                nIdNr = nFilter;
            }

            string cField1 = "kqlfnr";
            int nParm = oRow.GetInt(cField1);

            // The check reads article-supplier links keyed by article and supplier number.
            pelveRel.DDFactory.IDDRead oRandD = pelveRel.DDFactory.DDFactoryRead.CreateRead("aellief", "", "");
            DDretDataTable oRet = oRandD.fSelectRow(new object[] { nIdNr, nParm });

            DDretPruefListe oRetPl = new DDretPruefListe();
            // A result of 0 means no link: the supplier is not set on the article. A negative
            // result is a read error and is passed on as one.
            if ((int)oRet == 0)
            {
                //Der Lieferant ist im Artikel nicht als Lieferant enthalten! "hinzufügen?"
                oRetPl.fAddFeldFehlerText(ecDbTabName, cField1, dnI18n.I18nNeu._cap_lieferant_im_artikel_nicht_vorhanden);
            }
            else if ((int)oRet < 0)
            {
                oRetPl.fAddFehler(oRet, cField1);
            }
            return oRetPl;
        }
    }
}
