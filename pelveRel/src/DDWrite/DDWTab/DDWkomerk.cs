/*
 * Describes the KOMERK table for the write layer and adds per-language text handling. The
 * constructor registers the fields, the primary key kmmkz, one foreign-key pair and the edit
 * permission, then calls fInit. fRowPruefenPlus rejects any kmmtyp outside five letters. fInsert
 * and fUpdate first call SetDataInLanguage, which copies the blank-language text row into the main
 * row when a data language is set. They then call the base method and, only on success, call
 * DDRkomerk.SetTmpMerkSpAsExtendedProp with the row. Both SQL hooks return the same komerksp
 * upsert batch, built from a DataTable held in the row table's ExtendedProperties.
 */
using pelveRel.DorteRex.DDRTab;
using pelveRel.Linq;

using System.Data;
using System.Linq;

namespace pelveRel.DDWrite.DDWTab
{
    /********************************************************************************************
     * KOMERK
     * *******************************************************************************************/
    internal sealed class DDWkomerk : DDW000
    {
        /********************************************************************************************
         * Konstruktor
         * *******************************************************************************************/
        public DDWkomerk()
        {
            //Initialisieren
            ecDbTabName = "KOMERK";
            // kmmkz is the single key column; GetUpdateSqlKomerkspFromTmpMerkSpr also writes its
            // value into komerksp.ksmmerk.
            ecPrimKeyFeldName1 = "kmmkz";
            elIsCascade = true;
            #region //Felder 
            DDtabFelderDef oFelder = new DDtabFelderDef();

            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true));
            oFelder.Add("kmmkz", new DDfeldDef("C", 50, 0, 0, 0, "NE", lPrimKey: true));
            oFelder.Add("kmmbez", new DDfeldDef("C", 254, 0, 0, 0, "NE"));
            oFelder.Add("kmmtyp", new DDfeldDef("C", 1));
            oFelder.Add("kmmdef", new DDfeldDef("C", 254));
            oFelder.Add("kmmzulwert", new DDfeldDef("M"));
            oFelder.Add("kmmmult", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
            // kmmgrup names "komerkgr" as its last argument, and DDWkomerkgr lists the pair
            // ("komerk", "kmmgrup"), so its cascade rewrites this column when a group key changes.
            oFelder.Add("kmmgrup", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "komerkgr"));
            oFelder.Add("kmmorder", new DDfeldDef("I"));
            oFelder.Add("kmmme", new DDfeldDef("C", 10));
            oFelder.Add("kmmkzinter", new DDfeldDef("C", 254));
            oFelder.Add("kmmsource", new DDfeldDef("I", 0, 0, 0, 3, "LIST"));
            oFelder.Add("updtime", new DDfeldDef("T", 0, 0, 0, 0, "", lBerEdit: true));

            eFelder = oFelder;
            #endregion //Felder
            #region //Fremdschlüssel
            DDtabFeldListe olFremdKeys = new DDtabFeldListe();

            olFremdKeys.Add(new DDtabFeldPaar("aelmerk", "ammkz"));
            
            eFremdKeys = olFremdKeys;
            #endregion //Fremdschlüssel
            //Berechtigung lesen
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Merk;
            //fInit ausführen
            fInit();
        }
        /********************************************************************************************
         * fRowPruefg - 1) prüft den Satz vor dem Speichern
         * falls möglich rechtzeitig !
         * *******************************************************************************************/
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            // Rückgabe
            DDretPruefListe oPruefL = new DDretPruefListe();

            //tests
            if (!oRow.GetString("kmmtyp").In(new string[] { "C", "N", "M", "D", "P" }))
            {
                // Any other value fails, including an empty one; for example kmmtyp "X" adds one
                // field error on KOMERK.kmmtyp.
                oPruefL.fAddFeldFehlerText(ecDbTabName, "kmmtyp", "(C,N,D,M,P)");
            }
            // A valid row yields an empty list.
            return oPruefL;
        }
        private string GetUpdateSqlKomerkspFromTmpMerkSpr(DataRow recordRow)
        {
            //1.-21.05.21 in fUpdateGetSqlPlus und fInsertGetSqlPlus

            // Rückgabe
            string ecSql = string.Empty;

            #region //bez sp
            // Without this property the method returns string.Empty, so the insert or update gets
            // no extra SQL.
            if (recordRow.Table.ExtendedProperties.ContainsKey("EXTPROP_Bezsp_Table"))
            {
                //Variablen
                DataTable? opBezSp = recordRow.Table.ExtendedProperties["EXTPROP_Bezsp_Table"] as DataTable;
                // The as-cast yields null when the property holds something other than a
                // DataTable. That case, like a missing xSprach column, also leaves the result
                // empty.
                if (opBezSp != null && opBezSp.Columns.Contains("xSprach"))
                {
                    string luPrimKey1 = recordRow.GetString("kmmkz");
                    // Rows without a language code are skipped, and one statement block is
                    // appended for each remaining row.
                    foreach (DataRow olR in opBezSp.Where(x => !x.IsFieldEmpty("xSprach")))
                    {
                        // A komerksp row is identified by the characteristic key together with the
                        // language; every value passes through SqlFuncString.CharExp before it is
                        // placed in the text.
                        string lcKey = $"ksmmerk = {SqlFuncString.CharExp(luPrimKey1)} AND ksmsprach = {SqlFuncString.CharExp(olR.GetString("xSprach"))}";

                        // IF EXISTS/UPDATE/ELSE INSERT makes each block an upsert, so the same
                        // batch serves both insert and update. Because each block starts with a
                        // line break, two languages such as "E" and "F" give two consecutive
                        // blocks in one batch.
                        ecSql += $"\r\nIF EXISTS (SELECT * FROM komerksp WITH(NOLOCK) WHERE {lcKey})\r\n" +
                                 $"    UPDATE komerksp\r\n" +
                                 $"    SET ksmtext = {SqlFuncString.CharExp(olR.GetString("xBez"))},\r\n" +
                                 $"    updtime = default,\r\n" +
                                 $"    ksmzulwert = {SqlFuncString.CharExp(olR.GetString("xZulWert"))},\r\n" +
                                 $"    ksmdef = {SqlFuncString.CharExp(olR.GetString("xDef"))}\r\n" +
                                 $"    WHERE {lcKey}\r\n" +
                                 $"ELSE\r\n" +
                                 $"    INSERT INTO komerksp(ksmmerk, ksmsprach, ksmtext, ksmzulwert, ksmdef)\r\n" +
                                 $"    VALUES({SqlFuncString.CharExp(luPrimKey1)},\r\n" +
                                 $"           {SqlFuncString.CharExp(olR.GetString("xSprach"))},\r\n" +
                                 $"           {SqlFuncString.CharExp(olR.GetString("xBez"))},\r\n" +
                                 $"           {SqlFuncString.CharExp(olR.GetString("xZulWert"))},\r\n" +
                                 $"           {SqlFuncString.CharExp(olR.GetString("xDef"))})";
                    }
                }
            }
            #endregion //bez sp

            // Rückgabe
            return ecSql;

        }
        /// <summary>
        /// Runs only when the setting _wsdateninsprache is not blank, and only changes the row if a
        /// language row with a blank xSprach exists.
        /// </summary>
        private void SetDataInLanguage(DataRow oRow)
        {
            // als Mandantensetup
            if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache))
            {
                // If no table is returned, the ?. chain gives null. SingleOrDefault throws when
                // more than one row has a blank xSprach after trimming.
                DataRow? olRow = DDRkomerk
                    .GetTmpMerkSpFromExtendedProp(oRow)
                    ?.AsEnumerable()
                    .SingleOrDefault(x => x.GetString("xSprach").Trim() == string.Empty);
                if (olRow != null)
                {
                    // These values overwrite the main row's fields before the base insert or
                    // update runs.
                    oRow["kmmbez"] = olRow.GetString("xBez");
                    oRow["kmmdef"] = olRow.GetString("xDef");
                    oRow["kmmzulwert"] = olRow.GetString("xZulWert");
                }
            }
        }
        #region //übersteuerte Dbtab-Methoden
        /// <summary>
        /// Update and insert share the same upsert batch, so the old primary key plays no part in
        /// it.
        /// </summary>
        protected override string? fUpdateGetSqlPlus(DDprimKey oPrimKeyAlt, DataRow oRow)
        {
            string ecSql = this.GetUpdateSqlKomerkspFromTmpMerkSpr(oRow);

            //Rückgabe
            return ecSql;
        }
        protected override string? fInsertGetSqlPlus(DataRow oRow) => this.GetUpdateSqlKomerkspFromTmpMerkSpr(oRow);

        /// <summary>
        /// The order matters: language values are set before the base insert and the extended
        /// property is set only after it.
        /// </summary>
        public override DDretBool fInsert(DataRow oRow)
        {
            // Setzen der gewünschten Datensprache
            this.SetDataInLanguage(oRow);

            // DDretBool is tested directly in the if statement below.
            DDretBool loRetBool = base.fInsert(oRow);
            if (loRetBool)
            {
                // On failure this call is skipped and only the failed result is returned.
                DDRkomerk.SetTmpMerkSpAsExtendedProp(oRow);
            }
            //Rückgabe
            return loRetBool;
        }
        /// <summary>
        /// The same sequence as fInsert; lCascadeExecute is handed to the base method unchanged.
        /// </summary>
        public override DDretBool fUpdate(DDprimKey oPrimKeyAlt, DataRow oRow, bool lCascadeExecute = false)
        {
            // Setzen der gewünschten Datensprache
            this.SetDataInLanguage(oRow);

            DDretBool loRetBool = base.fUpdate(oPrimKeyAlt, oRow, lCascadeExecute);
            if (loRetBool)
            {
                DDRkomerk.SetTmpMerkSpAsExtendedProp(oRow);
            }
            //Rückgabe
            return loRetBool;
        }
        #endregion //übersteuerte Dbtab-Methoden
    }
}
