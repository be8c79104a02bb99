
/*
 * Describes the KOMERKGR group table, keyed by kmgkz (10 characters, the same length as
 * komerk.kmmgrup). It is referenced from komerk.kmmgrup and from kokatar.kamerkgr. fUpdateCascade
 * rewrites both references when a group key changes. It then runs that SQL together with the
 * caller's cSqlUpdate in one transaction call.
 */
using System;

namespace pelveRel.DDWrite.DDWTab
{
    /********************************************************************************************
   * KOMERKGR
   * *******************************************************************************************/
    internal sealed class DDWkomerkgr : DDW000
    {
        /********************************************************************************************
         * Konstruktor
         * *******************************************************************************************/
        public DDWkomerkgr()
        {
            //Initialisieren
            ecDbTabName = "KOMERKGR";
            ecPrimKeyFeldName1 = "kmgkz";
            elIsCascade = true;
            #region //Felder 
            DDtabFelderDef oFelder = new DDtabFelderDef();

            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true));
            oFelder.Add("kmgkz", new DDfeldDef("C", 10, 0, 0, 0, "NE", lPrimKey: true));
            oFelder.Add("kmgbez", new DDfeldDef("C", 254, 0, 0, 0, "NE"));
            oFelder.Add("kmgorder", new DDfeldDef("I"));
            oFelder.Add("updtime", new DDfeldDef("T", 0, 0, 0, 0, "", lBerEdit: true));

            eFelder = oFelder;
            #endregion //Felder
            #region //Fremdschlüssel
            DDtabFeldListe olFremdKeys = new DDtabFeldListe();

            olFremdKeys.Add(new DDtabFeldPaar("komerk", "kmmgrup"));
            olFremdKeys.Add(new DDtabFeldPaar("kokatar", "kamerkgr"));

            eFremdKeys = olFremdKeys;
            #endregion //Fremdschlüssel
            //Berechtigung lesen
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Merk;
            //fInit ausführen
            fInit();
        }
        protected override DDretBool fUpdateCascade(DDprimKey oPrimKeyAlt, DDprimKey oPrimKeyNeu, string cSqlUpdate = "")
        {
            // Rückgabe
            DDretBool oRet;

            // The kokatar update swaps the key inside a semicolon-separated list. For example,
            // with kamerkgr "A;B", old key "A" and new key "X", ";A;B" becomes ";X;B", and
            // substring from position 2 gives "X;B", capped at 254 characters.
            string ecSql = @"
UPDATE komerk
SET kmmgrup = {0},
    updtime = {1}
WHERE kmmgrup = {2}
UPDATE kokatar
SET kamerkgr = substring(replace(';' + kamerkgr, {3},
 {4}), 2, 254)
WHERE  ';' + rtrim(kamerkgr) + ';' like '%;{5};%'";

            //Platzhalter füllen
            #region //Vars
            object[] lcParms = new object[6];
            lcParms[0] = SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1]);
            // updtime is set to today's date with no time part, not to the column default.
            lcParms[1] = SqlFuncString.CharExp(DateTime.Today);
            lcParms[2] = SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]);
            lcParms[3] = SqlFuncString.CharExp(";" + oPrimKeyAlt[ecPrimKeyFeldName1].ToString().Trim() + ";");
            lcParms[4] = SqlFuncString.CharExp(";" + oPrimKeyNeu[ecPrimKeyFeldName1].ToString().Trim() + ";");
            // Placeholder {5} sits inside an already quoted LIKE literal, so it is trimmed and has
            // its quotes doubled instead of going through CharExp.
            lcParms[5] = oPrimKeyAlt[ecPrimKeyFeldName1].ToString().Trim().Replace("'", "''");
            #endregion //Vars
            // string.Format fills {0} to {5}; the template has no other braces. The caller's
            // cSqlUpdate is appended after a space and executed in the same call.
            string lcSql = string.Format(ecSql, lcParms);

            //dnData.SQL
            oRet = eTranIntern.bTranConnExecCommit(lcSql + " " + cSqlUpdate);

            return oRet;
        }
    }
}
