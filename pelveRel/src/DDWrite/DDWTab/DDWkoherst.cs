/*
 * Defines the koherst table for the write layer: the table name, the key column kohkenn, the
 * man-key column kohmankey with ExeStart.DDman.nHersteller as its value, the column definitions,
 * and the tables whose columns refer to a kohkenn value. The constructor fills these inherited
 * fields and calls fInit last. Two overrides keep the dependent table koheonlid in step with a
 * key. fUpdateGetSqlPlus returns an UPDATE that moves its khekenn rows from the old key to the new
 * one. fRelationsLoeschen deletes its rows for a key. Both are limited to the same man-key value.
 */
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Herstellerdaten
    /// </summary>
    internal sealed class DDWkoherst : DDW000
    {
        //--------------------------------------------------------------------------------------------------
        public DDWkoherst()
            : base()
        {
            ecDbTabName = "koherst";
            ecPrimKeyFeldName1 = "kohkenn";
            ecManKeyFeldName = "kohmankey";
            // enManKeyWert has to be set before eFelder is built, because the kohmankey definition
            // reads it as its ninth argument; moved below, that entry would get the earlier value.
            enManKeyWert = ExeStart.DDman.nHersteller;

            ecGetNameFeld = "kohtext";
            // Joins the trimmed key and text with " - ", so kohkenn "AB    " and kohtext "Stahl"
            // give "AB - Stahl". At most 6 + 3 + 30 = 39 characters, well inside VARCHAR(200).
            ecGetNameFeldPlus = "CAST(RTRIM(kohkenn) + ' - ' + RTRIM(kohtext) as VARCHAR(200))";
            // Dictionary keys are column names. The eighth argument is 1 for kohkenn and 2 for
            // kohmankey, the primary and man-key columns assigned above, and 0 for every other
            // column.
            eFelder = new DDtabFelderDef
				        {
			                { "xsatzid", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, true, false, false, false, "", false, false)},
			                { "kohkenn", new DDfeldDef( "C", 6, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "UPPER")},
			                { "kohmankey", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false)},
			                { "kohtext", new DDfeldDef( "C", 30, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false)},
			                { "koheanauto", new DDfeldDef( "L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "kohurl", new DDfeldDef( "C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "kohoaktiv", new DDfeldDef( "N", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "")},
			                { "kohprodm", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "9999")},
			                { "koheink", new DDfeldDef( "I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "9999")},
			                { "kohotext", new DDfeldDef( "C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "kohitext", new DDfeldDef( "C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false)},
			                { "updtime", new DDfeldDef( "T", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false)},
			                { "kohonlid", new DDfeldDef( "C", 50, 0, 0, 0, "NUM", false, 0, -1, false, false, false, false, "", false, false)}
                            , { "kohoefauf", new DDfeldDef( "I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false)}
                            , { "koheanerst", new DDfeldDef( "C", 9, 0, 0, 0, "NUM", false, 0, -1, false, false, false, false, "", false, false)}
        				};
            // Each pair names another table and its column that holds a kohkenn value, as the
            // inline heading says.
            eFremdKeys = new DDtabFeldListe 
				{
                    // Tabelle / Fremdfeld:
                    new DDtabFeldPaar("ael", "arkzselekt", "", 0),
                    new DDtabFeldPaar("liefwkz", "lwhkenn", "", 0),
                    new DDtabFeldPaar("dokument", "doherst", "", 0),
                    new DDtabFeldPaar("kolfherst", "lhherstkz", "", 0),
                    new DDtabFeldPaar("koprojpr", "pjherst", "", 0),
                    new DDtabFeldPaar("kormalf", "slherst", "", 0),
                    new DDtabFeldPaar("kundenger", "kgherstkz", "", 0),
                    new DDtabFeldPaar("provstab", "psherst", "", 0)
				};
            elBerEdit_Main = ExeStart.DDvbkenn._vb_eherst;
            // Called only after every field above is assigned, so it sees the complete table
            // description.
            fInit();
        }
        //--------------------------------------------------------------------------------------------------

        protected override string fUpdateGetSqlPlus(DDprimKey oPrimKeyAlt, DataRow oRow)
        {
            // The statement is returned in every case. The new key comes from oRow and the old one
            // from oPrimKeyAlt. Renaming "AB" to "CD" yields UPDATE koheonlid SET khekenn = <CD>
            // WHERE khekenn = <AB> AND khemankey = <man key>, so rows under other man keys stay
            // untouched.
            if (ExeStart.DDve._ve1767BenFelHerstAktiv)
            {
            }


            // Primary-Key-Feld-Änderung:
            return @"
UPDATE koheonlid SET khekenn = " + SqlFuncString.CharExp(oRow.Field<string>(ecPrimKeyFeldName1), false) + @"
WHERE khekenn = " + SqlFuncString.CharExp((string)oPrimKeyAlt[ecPrimKeyFeldName1], false) + @"
AND khemankey = " + SqlFuncString.CharExp(enManKeyWert);
        }

        /// <summary>
        /// Removes every koheonlid row whose khekenn equals the key being deleted, restricted to
        /// this class's man-key value. The key value is passed to CharExp without the string cast
        /// used in the update.
        /// </summary>
        protected override DDretBool fRelationsLoeschen(DDprimKey oPrimKey)
        {
            // Primary-Key-Feld-Änderung:
            string sSql = @"DELETE FROM koheonlid WHERE khekenn = " + SqlFuncString.CharExp(oPrimKey[ecPrimKeyFeldName1]) + @" AND khemankey = " + SqlFuncString.CharExp(enManKeyWert);

            // Runs on eTranIntern and hands its DDretBool back unchanged to the caller.
            return eTranIntern.bSql(sSql, false);
        }
    }
}
