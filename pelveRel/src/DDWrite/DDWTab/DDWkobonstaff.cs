/*
 * Describes the kobonstaff table to the DDW000 write layer: one text key and one text field, with
 * edit rights tied to an ExeStart.DDvbkenn entry. When a key is renamed, fUpdateCascade carries
 * the new key into bonstaff and kundboni in one executed batch. When a row is deleted,
 * fRelationsLoeschen removes the matching bonstaff rows.
 */
using dnI18n;


namespace pelveRel.DDWrite.DDWTab
{
    #region Table DDWkobonstaff
  
    internal sealed class DDWkobonstaff : DDW000
    {
        // --------------------------------------------------------------------
        public DDWkobonstaff() // Constructor
        // --------------------------------------------------------------------
        {
            // Table 
            ecDbTabName = "kobonstaff";

            // Keys
            ecPrimKeyFeldName1 = "ksbstaffkey";

            // Feld-Liste
            var ddta = new DDtabFelderDef();

            // The eighth argument is 1 only on the field named in ecPrimKeyFeldName1 and 0 on the
            // other field, the same pattern as the other tables in this folder.
            ddta.Add("ksbstaffkey", new DDfeldDef("C", 20, 0, 0, 0, 
                                "NE", false, 1,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            ddta.Add("ksbstaffbez", new DDfeldDef("C", 254, 0, 0, 0, 
                                "NE", false, 0,-1, false,
                                false,false,false, "", 
                                false, false, "", "", -1, false));
            
            eFelder = ddta; 
            
            elBerEdit_Main = ExeStart.DDvbkenn._vb_BonusProgramme;
            
            // fInit is called last, after the table name, key, field list and edit setting are all
            // assigned.
            fInit();
        }
        
        // --------------------------------------------------------------------
        protected override DDretBool fUpdateCascade(DDprimKey oPrimKeyAlt, 
                DDprimKey oPrimKeyNeu, string cSqlUpdate = "")
        // --------------------------------------------------------------------
        {
            // Both statements take the value under ecPrimKeyFeldName1 from the new and old key
            // objects through SqlFuncString.CharExp, so renaming "A1" to "B2" rewrites every
            // bonstaff.bsbstaffkey and kundboni.kbobonummer equal to "A1".
            string ec = "update bonstaff set bsbstaffkey = " +
                         SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1]) +
                        " where bsbstaffkey = " +
                         SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]) +
                        " update kundboni set kbobonummer = " +
                         SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1]) +
                        " where kbobonummer = " +
                         SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]);
                     
            // cSqlUpdate is appended after the two updates and runs in the same call; the default
            // empty string only adds a trailing space.
            DDretBool rt = eTranIntern.bTranConnExecCommit(ec + " " + cSqlUpdate, "ANONYMOUS");
            
            return rt;
        }
        
        // --------------------------------------------------------------------
        protected override DDretBool fRelationsLoeschen(DDprimKey oPrimKey)
        // --------------------------------------------------------------------
        {
            // Only bonstaff is cleared here; kundboni rows holding the key are left as they are.
            string ec = "delete from bonstaff where bsbstaffkey = " +
                         SqlFuncString.CharExp(oPrimKey[ecPrimKeyFeldName1]);
            
            DDretBool rt = eTranIntern.bSql(ec, false);
            
            return rt;
        }
    }
    
    #endregion
}
