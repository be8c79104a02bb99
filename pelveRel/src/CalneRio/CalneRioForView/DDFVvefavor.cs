/*
 * Reads, writes and deletes vefavor rows grouped by an area key stored in mfvkz. GetList fills
 * _bereichKeylist with a resource text at position 0, followed by the distinct mfvkz values in
 * sorted order. fSelect, fDelete and fSpeichern then turn list indexes from the caller into area
 * keys through that list, so GetList has to run before any of them uses an index. Numbers go into
 * the SQL text through SqlNumber and text through SqlFuncString.CharExp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using fenvoBex.Interfaces;
using dnI18n.Properties;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvefavor : DDRFV000, IListValueInit<string>
    {
        /// <summary>
        /// This is the index-to-area map built by GetList; it stays null until GetList succeeds,
        /// and ElementAt on it then throws.
        /// </summary>
        private List<string> _bereichKeylist;

        #region Konstruktoren und Destruktoren

        public DDFVvefavor()
        {
            aSqlTabellen = new[] { "vefavor" };
        }
        #endregion Konstruktoren und Destruktoren


        #region interne Funktionen

        /// <summary>
        /// Renders a value as an integer literal or as the SQL word NULL. "12" gives 12, and " -7 "
        /// gives -7 because NumberStyles.Integer allows surrounding blanks and a sign. null, "",
        /// "abc" or a number beyond the long range all give NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                       ? number.ToString(CultureInfo.InvariantCulture)
                       : "NULL";
        }
        #endregion interne Funktionen


        #region Publicfunktionen

        #region read

        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            // cb_menus holds the selected position in _bereichKeylist.
            int ictrl = oRow.GetInt("cb_menus");
            DDretDataTable ret;
            if (ictrl == 0)
            {
                // WHERE 1=0 returns no rows but yields a table with the vefavor columns plus
                // cb_Alin and cb_Alin2, which FavoritenStandard then fills. enCount is refreshed
                // afterwards because the query reported zero rows.
                ret = DDRFreeSelect.bSuchToDataTable("SELECT vefavor.*, 0 as cb_Alin, 0 as cb_Alin2 FROM vefavor WITH(NOLOCK) WHERE 1=0", "");
                if(ret.elOk)
                {
                    mLinkFunc.FavoritenStandard(ret.DataTable);
                    ret.enCount = ret.DataTable.Rows.Count;
                }
            }
            else
            {
                // Any index above 0 selects the stored rows of that area in mfvsort order; an
                // index past the end of the list makes ElementAt throw.
                string bereichKey = this._bereichKeylist.ElementAt(ictrl);
                ret = DDRFreeSelect.bSuchToDataTable("SELECT vefavor.*, 0 as cb_Alin, 0 as cb_Alin2 FROM vefavor WITH(NOLOCK) WHERE mfvkz = " + SqlFuncString.CharExp(bereichKey, false) + " ORDER BY mfvsort", "");


            }

            this.SetExtendedProp(ret.DataTable);
            return ret;
        }

        #endregion

        #region delete

        /// <summary>
        /// Methode löscht anhand des Schlüssel ein
        /// </summary>
        /// <param name="key">
        /// D - Daten
        /// K - Kopie löschung
        /// </param>
        /// <returns>
        /// true - Löschung wurde durchgeführt
        /// false - Fehler bei der Löschung
        /// </returns>
        public override DDretBool fDelete(string key, params string[] parameter)
        {
            // With key K, parameter[0] is an area index and every row of that area is removed.
            // With any other key, parameter[0] is an xsatzid, and a non-numeric value becomes
            // NULL, so the WHERE matches no row.
            DDretBool ret = oTran.bConnect();
            if(ret)
            {
                if (key == "K")
                {
                    string bereichKey = this._bereichKeylist.ElementAt(Convert.ToInt32(parameter[0]));
                    ret = oTran.bTranConnExecCommit("DELETE FROM vefavor WHERE mfvkz = " + SqlFuncString.CharExp(bereichKey), "ANONYMOUS");
                }
                else
                {
                    ret = oTran.bTranConnExecCommit("DELETE FROM vefavor WHERE xsatzid = " + SqlNumber(parameter[0]), "ANONYMOUS");
                }
            }
            return ret;

        }
        #endregion

        #region write

        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            DDretBool aDBool = oTran.bConnect();
            if (aDBool)
            {


                string aSqlString = "";
                // bereich names the target area directly; it is not an index into _bereichKeylist.
                var destination = oTable.ExtendedProperties["bereich"].ToString();

                // This copies the rows into the area named by the "bereich" property and only
                // appends; existing rows there stay in place. Rows with an empty mfvlink are
                // skipped, and the sort value comes from mfvsort.
                foreach (DataRow arow in oTable.AsEnumerable().Where(row => !string.IsNullOrWhiteSpace(row.Field<string>("mfvlink" ))))
                {
                    // mfvnoaktiv and mfvbottom are read as byte and the other numeric columns as
                    // int, so the DataTable columns must have exactly those types for Field<T> to
                    // succeed.
                    aSqlString += string.Format(@"
 INSERT INTO vefavor 
 (mfvkz, mfvart, mfvlink, mfvtooltip, mfvnoaktiv, mfvsort, mfvpicture, mfvsepar, mfvalin, mfvflex, mfvwidth, mfvbottom)
 VALUES({0}, --Kopieren
 {1}, --Art
 {2}, --Link
 {3}, --Bezeichnung
 {4}, --NichtAktive
 {5}, --Sort
 {6}, --Bild
 {7}, --Abstand
 {8}, --Ausrichtung
 {9}, --Animation
 {10}, --Minimale Breite
 {11} --Im Hintergrund
 )"
, SqlFuncString.CharExp(destination)
, SqlFuncString.CharExp(arow.Field<string>("mfvart"))
, SqlFuncString.CharExp(arow.Field<string>("mfvlink"))
, SqlFuncString.CharExp(arow.Field<string>("mfvtooltip"))
, arow.Field<byte>("mfvnoaktiv")
, arow.Field<int>("mfvsort")
, SqlFuncString.CharExp(arow.Field<string>("mfvpicture"))
, arow.Field<int>("mfvsepar")
, SqlFuncString.CharExp(arow.Field<string>("mfvalin"))
, arow.Field<int>("mfvflex")
, arow.Field<int>("mfvwidth")
, arow.Field<byte>("mfvbottom"));
                }                    

                // All inserts go out as one batch in one call. When no row has a link, nothing is
                // sent and the connect result is returned.
                if (!string.IsNullOrWhiteSpace(aSqlString))
                {
                    aDBool = oTran.bTranConnExecCommit(aSqlString, "ANONYMOUS");
                }
            }
            return aDBool;
        }    
       

        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool ret;

            // K only reports whether any row already carries the area key given in parameter[0];
            // nothing is written.
            if (key == "K") //key = K = Kopie
            {
                ret = DDRFreeSelect.bSuchVorhanden("vefavor", "mfvkz = " + SqlFuncString.CharExp(parameter[0]));
            }
            else
            {
                ret = oTran.bConnect();
                string bereichKey = this._bereichKeylist.ElementAt(Convert.ToInt32(parameter[0]));

                // parameter[8] and parameter[9] are offsets counted from -1. For parameter[8], -1,
                // 0, 1 and 2 pick R, L, T and B; for parameter[9], -1 and 0 pick 1 and 9. For
                // example, 0 and -1 give L1, and other values make Substring throw.
                string alin      = "RLTB".Substring(Convert.ToInt32(parameter[8]) + 1, 1) + "19".Substring(Convert.ToInt32(parameter[9]) + 1, 1);

                // N inserts a new row; any other key updates the row whose xsatzid is
                // parameter[13].
                if (key == "N")
                {
                    if(ret)
                    {
                        ret = oTran.bTranBegin("vefavor_save");
                    }

                    if(ret)
                    {
                        //Speichern des neuen Datensatz
                        string aSqlstr = @"
 INSERT INTO vefavor 
 (mfvkz, mfvart, mfvlink, mfvtooltip, mfvnoaktiv, mfvsort, mfvpicture, mfvsepar, mfvalin, mfvflex, mfvwidth, mfvbottom)
 VALUES(" + SqlFuncString.CharExp(bereichKey) + @", --Bereich Key
 " + SqlFuncString.CharExp(parameter[1]) + @", --Art
 " + SqlFuncString.CharExp(parameter[2]) + @", --Link
 " + SqlFuncString.CharExp(parameter[3]) + @", --Bezeichnung
 " + SqlNumber(parameter[4]) + @", --NichtAktive
 " + SqlNumber(parameter[5]) + @", --Sort
 " + SqlFuncString.CharExp(parameter[6]) + @", --Bild
 " + SqlNumber(parameter[7]) + @", --Abstand
 " + SqlFuncString.CharExp(alin) + @", --Ausrichtung
 " + SqlNumber(parameter[10]) + @", --Animation
 " + SqlNumber(parameter[11]) + @", --Minimale Breite
 " + SqlFuncString.CharExp(parameter[12]) + @" --Im Hintergrund
 )
";

                        // After a successful insert and commit, the new identity is handed back in
                        // ecZusatzText. A failed insert or a failed commit rolls back the named
                        // transaction.
                        DDretInt aInt = oTran.fInsertUndGetIdentity(aSqlstr);
                        if (aInt.elOk)
                        {
                            ret = oTran.bTranCommit("vefavor_save");
                            if(ret)
                            {
                                ret.ecZusatzText = aInt.enIntValue.ToString();
                            }
                            else
                            {
                                oTran.bTranRollback("vefavor_save");
                            }
                        }
                        else
                        {
                            oTran.bTranRollback("vefavor_save");
                            ret = aInt.fErrToRetBool();
                        }
                    }
                    oTran.bDisConnect();
                }
                else
                {
                    if(ret)
                    {
                        //Update auf die vorhandene Datensatz mit gleiche xSatzID
                        string aSqlstr = @"
 UPDATE vefavor
 SET 
 mfvkz = " + SqlFuncString.CharExp(bereichKey) + @", --Bereich Key
 mfvart = " + SqlFuncString.CharExp(parameter[1]) + @", --Art
 mfvlink = " + SqlFuncString.CharExp(parameter[2]) + @", --Link
 mfvtooltip = " + SqlFuncString.CharExp(parameter[3]) + @", --Bezeichnung
 mfvnoaktiv = " + SqlNumber(parameter[4]) + @", --NichtAktive
 mfvsort = " + SqlNumber(parameter[5]) + @", --Sort
 mfvpicture = " + SqlFuncString.CharExp(parameter[6]) + @", --Bild
 mfvsepar = " + SqlNumber(parameter[7]) + @", --Abstand
 mfvalin = " + SqlFuncString.CharExp(alin) + @", --Ausrichtung
 mfvflex = " + SqlNumber(parameter[10]) + @", --Animation
 mfvwidth = " + SqlNumber(parameter[11]) + @", --Minimale Breite
 mfvbottom = " + SqlFuncString.CharExp(parameter[12]) + @" --Im Hintergrund
 WHERE xsatzid = " + SqlNumber(parameter[13]) + @"
"; 

                        // The update is sent and committed through bTranConnExecCommit, without
                        // the bTranBegin used on the insert path.
                        ret = this.oTran.bTranConnExecCommit(aSqlstr, "ANONYMOUS");
                    }
                }
            }
            return ret;
        } 

        #endregion

        #region Liste

        public DDretList<string> GetList(string key, params string[] parameter)
        {
            DDretList<string> ret;
            // GROUP BY yields each area key once and sorted, so list positions 1 to n follow mfvkz
            // order.
            DDretDataTable result = DDRFreeSelect.bSuchToDataTable("SELECT mfvkz FROM vefavor WITH(NOLOCK) GROUP by mfvkz ORDER by mfvkz", "");
            if (result.elOk)
            {
                // Position 0 holds a resource text, which fSelect treats as the default set. The
                // list is replaced on every successful call, so indexes taken from an older list
                // may point to a different area.
                this._bereichKeylist = new List<string> { Resources._tsg_354 };
                this._bereichKeylist.AddRange(result.fGetDataTable().AsEnumerable().Select(x => x.Field<string>("mfvkz").Trim()).ToList());
                ret = new DDretList<string>(this._bereichKeylist);
            }
            else
            {
                // On failure the previous _bereichKeylist is kept and the error details are passed
                // on.
                ret = new DDretList<string>(result.enCount, result.ecMessage, result.ecZusatzText, result.enMessageId);
            }

            return ret;
        }
        #endregion

        #endregion Publicfunktionen
    }
}
