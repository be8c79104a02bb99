/*
 * Describes the adressen table for DDW000 and adds an insert path for new address master records.
 * The constructor sets the table name, the single key adnummer, a display expression and the
 * column list, and then calls fInit. fInsertUndGetIdentity turns a DataRow into an INSERT through
 * the inherited fGetSql_Insert, runs it on the caller's BfSqlWrite and returns the identity value.
 * fInsertAdressStammUndGetIdentity builds on it: once a positive id comes back, it creates the
 * dependent adresska and adresspa rows on the same oTran.
 */
using System.Data;
using fenvoBex;
using garraTro;
using dnI18n;
using zaldeTra;


namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// klasse als BusinessObjekt 
    /// </summary>
    internal sealed class DDWadressen : DDW000
    {
        /// <summary>
        /// Konstruktor mit Angabe der Datenbanktabellenfelder usw
        /// </summary>
        public DDWadressen()
        {
            ecDbTabName = "adressen"; // dbname

            ecPrimKeyFeldName1 = "adnummer"; // field name PrimKey
            // SQL expression used as the name column. It gives adname2, followed by ', ' and the
            // trimmed adort when adort is neither null nor blank, aliased as xFeldName. Example:
            // adname2 'Lager' with adort ' Bonn ' gives 'Lager, Bonn', and with adort null or
            // blank it gives 'Lager'.
            ecGetNameFeld = "adname2 + iif(LEN(TRIM(isnull(adort,''))) = 0, '', (', ' + Trim(adort))) as xFeldName";

            var oFelder = new DDtabFelderDef();
            // adnummer has true in the tenth argument, the same flag set on the single-field keys
            // xsatzid and bvfsatzid of the other tables but not on either of adressb's two key
            // columns.
            oFelder.Add("adnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, true, false, false, false, "", false, false));
            oFelder.Add("adbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adanummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adname1", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // adname2 carries NE in the sixth argument and is the only C column in this table with
            // a value there.
            oFelder.Add("adname2", new DDfeldDef("C", 60, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adname3", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adstrasse", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adlandkz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adplz", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adort", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adland", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adeingabe", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adletztaen", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adurl", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adfaxmail", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("admail", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("wslock", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adgueltig", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adiln", new DDfeldDef("C", 13, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adgeocity", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adgeoarea", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adfremdid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // updtime is the only T column and the only column in this table with true in the
            // eleventh argument.
            oFelder.Add("updtime", new DDfeldDef("T", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false));
            oFelder.Add("adgeolat", new DDfeldDef("N", 9, 5, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("adgeolng", new DDfeldDef("N", 9, 5, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // ***

            eFelder = oFelder;

            fInit();
        }


        /// <summary>
        /// Builds the INSERT text for oRow with the inherited fGetSql_Insert and executes it on
        /// oTran. The result is returned as it comes back, with no check on the value here.
        /// </summary>
        internal DDretInt fInsertUndGetIdentity(BfSqlWrite oTran, DataRow oRow)
        {
            string sqlInx = fGetSql_Insert(oRow);

            DDretInt ddIdNr = oTran.fInsertUndGetIdentity(sqlInx);
            return ddIdNr;
        }



        internal DDretInt fInsertAdressStammUndGetIdentity(BfSqlWrite oTran, DataRow oRow)
        {
            DDretInt ddIdNr = fInsertUndGetIdentity(oTran, oRow);

            // The DDretInt is tested through its explicit int conversion. For zero or a negative
            // value the follow-up inserts are skipped and that value is returned unchanged.
            if ((int) ddIdNr > 0)
            {
                int newIdNr = (int)ddIdNr;

                string sqlAll = "";

                // Two guarded inserts run in one batch: a row in adresska with kklfdnr 0 and the
                // default category, and a row in adresspa with palfdnr 1. Each insert happens only
                // if no row with that number and sequence exists, so rows already present for the
                // id are left as they are. Example: id 4711 fills kknummer, panummer and both
                // existence checks with 4711. The id is an int and is formatted as a plain number,
                // while the category value is formatted through SqlFuncString.CharExp.
                sqlAll = string.Format(@"IF NOT EXISTS
    (SELECT kknummer 
    FROM adresska WITH(NOLOCK) 
    WHERE kknummer = {0} AND kklfdnr = 0)
INSERT INTO adresska (kknummer, kklfdnr, kkkat)
VALUES ({1}, 0, {2} )

IF NOT EXISTS
    (SELECT panummer 
    FROM adresspa WITH(NOLOCK) 
    WHERE panummer = {3} AND palfdnr = 1)
INSERT INTO adresspa (panummer, palfdnr)
VALUES ({4}, 1)
",
    newIdNr,
    newIdNr,
    SqlFuncString.CharExp(ExeStart.DDve._ve249StandardAdressKategorieKunden, false),
    newIdNr,
    newIdNr);

                DDretBool ddRet = oTran.bSql(sqlAll, false);
                if (!(bool)ddRet)
                {
                    // If the batch fails, the identity is replaced by the error converted from
                    // ddRet, so the caller does not receive a success value for a record without
                    // its dependent rows. The insert into adressen itself is not undone here.
                    ddIdNr = ddRet.fErrToRetInt();
                }
            }
            return ddIdNr;
        }

    }
}
