/*
 * Describes the KOKATAEL3 table to the shared DDW000 machinery. The constructor sets the table and
 * key field names, the mandant key value, the column definitions, the foreign key pairs, a cascade
 * flag and an edit permission, and then calls fInit. When a record is deleted, fRelationsLoeschen
 * removes the matching rows of kokatonlid3 through eTranIntern. The foreign key list depends on
 * two settings read from ExeStart.DDve at construction, so a changed setting only affects
 * instances created afterwards.
 */
using Microsoft.Win32;
using priteTor;
using System.Data.SqlClient;


namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Overrides only fRelationsLoeschen; everything else here is configuration set in the
    /// constructor for DDW000 to use.
    /// </summary>
    sealed class DDWkokatael3 : DDW000
    {
        public DDWkokatael3()                       // Konstruktor/Destruktor Segment 
        {
            ecDbTabName = "KOKATAEL3"; // Name der aktiven Datenbanktabelle
            ecPrimKeyFeldName1 = "kaelkat3"; // Name des Primaerschluesselfeldes 
            ecManKeyFeldName = "kaelmankey3"; // Name des Mandantenschluesselfeldes
            ecGetNameFeld = DorteRex.DDTabIsnull.Kokatael3_Kaeltext3;
#pragma warning restore CS0618 // Veraltet
            // Must be set before the field dictionary and the foreign key list below, because the
            // kaelmankey3 definition and the mandant-bound key pairs take this value when they are
            // built.
            enManKeyWert = ExeStart.DDman.nKatArtikel; // Mandantenstamm Wert
            // >>>>>---------------------------------------------------------------------------------------------------------------------                       
            // Hier wird der Initializer fuer die Felder ein-/angestellt
            // >>>>>---------------------------------------------------------------------------------------------------------------------                       
            DDtabFelderDef wDDtabFelderDef = new DDtabFelderDef
                {
                    { "kaelkat3",       new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
                    { "kaelmankey3",    new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaeltext3",      new DDfeldDef("C", 60, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaelitext3",     new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaelobkat3",     new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kokatael", false, false, "UPPER", "", -1, false) },
                    { "kaelonl3",       new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlshort",     new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlkeywo",     new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlmetti",     new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlmetde",     new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlmetky",     new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaonlid",        new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaotext",        new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kasortord",      new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "updtime",        new DDfeldDef("T", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false) },
                    { "kaeltext31",     new DDfeldDef("C", 150, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kaelnoakt3",     new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
                    { "kasosrefid",     new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) }
                };
            // The kaelmankey3 entry passes enManKeyWert in the position where every other entry
            // passes -1.
            eFelder = wDDtabFelderDef;
            // >>>>>---------------------------------------------------------------------------------------------------------------------
            // >>>>>---------------------------------------------------------------------------------------------------------------------

            // Definition der FremdSchluessel falls vorhanden !!!!!
            // >>>>>---------------------------------------------------------------------------------------------------------------------                       
            eFremdKeys = new DDtabFeldListe
                {
                      // >>>Kategorie >>>>>
                    { new DDtabFeldPaar("aelka3", "kkkat3", "", 0) },
                    { new DDtabFeldPaar("kokatonlid3", "kkakat",  "kkamankey", enManKeyWert) },
                };
            // >>>Kategorie >>>>>
            if (ExeStart.DDve._ve1356OberbegriffKategorie2 == 3)  
            {
                // Added only when the setting equals exactly 3; any other value leaves the list
                // with its two fixed pairs. This pair names the kokatael table and its fields
                // kaelobkat and kaelmankey, without the trailing 3 used by this table.
                eFremdKeys.Add(new DDtabFeldPaar("kokatael", "kaelobkat", "kaelmankey", enManKeyWert));
            }
            if (ExeStart.DDve._ve1357OberbegriffKategorie3 == 3)
            {
                // With both settings at 3 the list holds four pairs. This pair points back at
                // KOKATAEL3 itself through kaelobkat3 and kaelmankey3.
                eFremdKeys.Add(new DDtabFeldPaar("kokatael3", "kaelobkat3", "kaelmankey3", enManKeyWert));
            }
            // >>>>>---------------------------------------------------------------------------------------------------------------------                       
            elIsCascade = true;  // muss sein da die Nachlaeufertabelle kokatonlids wird geloescht

            // Read once at construction from ExeStart.DDvbkenn.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ekatael3; // Berechtigungskennung fuer den Editbereich

            // Defaultinitialisierung Muss letzte Anweisung im Konstruktos ( Aufruf DDWkokatael )
            fInit();
        }
        /// <summary>
        /// Called with the primary key of the record being deleted. Removes the kokatonlid3 rows
        /// whose kkakat equals this record's kaelkat3 value and whose kkamankey equals
        /// enManKeyWert, so rows of other mandants with the same key are kept.
        /// </summary>
        protected override DDretBool fRelationsLoeschen(DDprimKey oPrimKey)
        {
            // Both values pass through SqlFuncString.CharExp before being joined into the
            // statement.
            string cSql;
            // Initial der Definition Uebergebene Primaerschuesselwert wird beim Aufruf gefuellt
            cSql = "DELETE FROM kokatonlid3 WHERE kkakat = " + SqlFuncString.CharExp(oPrimKey[ecPrimKeyFeldName1]) + " AND kkamankey = " + SqlFuncString.CharExp(enManKeyWert);
            // The result of bSql is returned unchanged, so a failed delete is reported to the
            // caller of fRelationsLoeschen rather than handled here.
            DDretBool fOk = eTranIntern.bSql(cSql, false);
            return fOk;
        }
    }
}
