/*
 * Loads the contact persons of a customer, inter record or supplier and turns them into a pick
 * list, in two calls on the same instance. A call with option INIT runs InitAdressPa, which
 * queries the active contacts into _tmpAdressPa and can attach the most frequent contacts from
 * HDMAIN; a failed query is kept in errorTableReturn. Any other option runs InitList, which copies
 * the cached contacts into a fresh table through UpdatePaData, can put the contacts of one
 * function first, and marks a start row. Before any INIT call there is no cache, and the list call
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlianspr : DDRV000
    {
        /// <summary>
        /// Contacts from the last INIT call; InitList copies from it on every later call.
        /// </summary>
        private DataTable _tmpAdressPa;
        /// <summary>
        /// A failed INIT result, handed back by InitList instead of building a list.
        /// </summary>
        private DDretDataTable errorTableReturn;
        public DDRVlianspr() : base()
        {
            aSqlTabellen = new string[] { "LIEF", "INTER", "ADRESSEN", "ADRESSENPA", "KUNDENAN", "KOFUNK", "KOANREDE" };
        }

        protected override DDretDataTable fBuildAndSelect()
        {
            string tSelectOption = fGetParameterValue<string>(1);
            DDretDataTable retvalue = null;
            // Parameters 2 to 5 are the number, the address number, the alias and a flag that is
            // true for "HDMAIN" in any letter case.
            if (tSelectOption == "INIT") retvalue = InitAdressPa(
                fGetParameterValue<int>(2),
                fGetParameterValue<int>(3),
                fGetParameterValue<string>(4).ToLower(),
                fGetParameterValue<string>(5)?.ToUpper() == "HDMAIN"
                );
            else
            {
                // Parameters 2 to 6 map to isStart, funkKenn, lieferantenNummer, telefon and
                // sofortRaus.
                if (_tmpAdressPa != null) retvalue = InitList(
                    fGetParameterValue<bool>(2),
                    fGetParameterValue<int>(3),
                    fGetParameterValue<int>(4),
                    fGetParameterValue<string>(5),
                    fGetParameterValue<bool>(6));
            }
            return retvalue;
        }

        private DDretDataTable InitAdressPa (int kundenLieferantenNummer, int anschriftNummer, string stammdatenAlias, bool ausHdMain)
        {
            string kobezug;
            string dbiWhereExpression;
            string tSQLString;

            // Any alias other than kunden or inter is read as a supplier. kobezug names the number
            // column that the query returns as xStammNr.
            switch (stammdatenAlias.ToLower())
            {
                case "kunden":
                    kobezug = "kdnummer"; //Obere Adresse
                    // For kunden, address number 0 joins the customer's own address; any other
                    // number joins the kundenan record with that krlfdnr and then its address.
                    dbiWhereExpression = $@"kdnummer =  {SqlFuncString.CharExp(kundenLieferantenNummer)} AND kdmankey = {ExeStart.DDman.cKunden}";
                    // Auswahl Kunden/Kundenan nach Anschrift
                    if (anschriftNummer == 0) tSQLString = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen;
                    else tSQLString = "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Kundenan + @" AND krlfdnr = " + SqlFuncString.CharExp(anschriftNummer) + @" " + DDTabJoin.InnerJoin_Kundenan_Adressen;
                    break;
                case "inter":
                    kobezug = "kdnummer";
                    tSQLString = "inter WITH(NOLOCK) " + DDTabJoin.InnerJoin_Inter_Adressen;
                    dbiWhereExpression = $"kdnummer = {SqlFuncString.CharExp(kundenLieferantenNummer)} AND kdmankey = {ExeStart.DDman.cKunden}";
                    break;
                default:
                    kobezug = "lfnummer";
                    tSQLString = "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen;
                    dbiWhereExpression = $"lfnummer = {SqlFuncString.CharExp(kundenLieferantenNummer)} AND lfmankey = {ExeStart.DDman.cLief}";
                    break;
            }
            // Only contacts with panoaktiv = 0 are read. xTitel, cpaname and patel12 are empty
            // placeholder columns; together with pabem cast to CHAR(254), they form the schema
            // that InitList clones.
            tSQLString = @"
SELECT panummer, paanummer, palfdnr, paname1, paname2, paname3,
pafunk, patelefon1, patelefon2, patelefon3, patelefon4, paFax, paemail, pageburt, pamahn, paspez, CAST(pabem as CHAR(254)) as pabem,
ISNULL(kofkenn, 0) AS xKofkenn,
'' AS xTitel, '' AS cpaname,
' ' AS patel12,
ISNULL(koatitel, '') AS xKoatitel,
" + kobezug + @" AS xStammNr
FROM " + tSQLString + @"
" + DDTabJoin.InnerJoin_Adressen_Adresspa + @"
" + DDTabJoin.LeftJoin_Adresspa_Kofunk + @"
" + DDTabJoin.LeftJoin_Adresspa_Koanrede + @"
WHERE " + dbiWhereExpression + @" AND panoaktiv = 0";

            DDretDataTable aktTable = DDRFreeSelect.bSuchToDataTable(tSQLString, "tmpAdresspa");
            if (aktTable.elOk)
            {
                _tmpAdressPa = aktTable.fGetDataTable();
                if (ausHdMain == true)
                {
                    // Ranks contacts by HDMAIN entries from the last 90 days with hdhist = 0 and
                    // hdpalfdnr above 0. Up to three hdpalfdnr values with their counts are
                    // attached under EXTPROP_TOP_FIELD; if this query fails, the property is
                    // simply left out.
                    tSQLString = @"
SELECT TOP 3 hdpalfdnr, COUNT(*) AS xCount
FROM HDMAIN WITH(NOLOCK)
WHERE hdkdnummer = " + SqlFuncString.CharExp(kundenLieferantenNummer) + @" AND hdhist = 0
AND hdpalfdnr > 0 AND hdwsdatum >= " + SqlFuncString.CharExp(DateTime.Now.AddDays(-90)) + @"
GROUP BY hdpalfdnr
ORDER BY COUNT(*) DESC";
                    DDretDataTable topAspTable = DDRFreeSelect.bSuchToDataTable(tSQLString, "lianspr_TopAnsprech");
                    if (topAspTable.elOk)
                        _tmpAdressPa.ExtendedProperties.Add("EXTPROP_TOP_FIELD", topAspTable.fGetDataTable());
                }
            }
            else errorTableReturn = aktTable;
            // The query result is returned whether it failed or not, so the INIT caller sees an
            // error directly.
            return aktTable;
        }
        private DDretDataTable InitList (bool isStart, int funkKenn, int lieferantenNummer, string telefon, bool sofortRaus)
        {
            if (errorTableReturn == null)
            {
                // Clone copies the schema and extended properties without rows. The entry with the
                // _tcbkeineangabe text in paname2 is meant to sit ahead of the contacts, which is
                // why Count() > 1, Rows[1] and start index 1 below treat index 1 as the first
                // contact.
                DataTable tPaTable = _tmpAdressPa.Clone();
                tPaTable.Insert("paname2", Resources._tcbkeineangabe);

                int tItem = 3;
                int tItemInit = 0;
                int tItemPr = 0;
                // With a function code, contacts whose xkofkenn matches are added in this first
                // pass and the rest in the second, each group in its original order. With 0, every
                // contact is added in the second pass.
                if (funkKenn != 0)
                {
                    foreach (var xRow in _tmpAdressPa.AsEnumerable())
                    {
                        if (xRow.Field<int>("xkofkenn") == funkKenn)
                        {
                            tItem += 1;

                            UpdatePaData(xRow, ref tPaTable, ref tItemInit, ref tItemPr, telefon, isStart, lieferantenNummer);
                        }
                    }
                }
                foreach (DataRow xRow in _tmpAdressPa.AsEnumerable())
                {
                    if (funkKenn == 0 || xRow.Field<int>("xkofkenn") != funkKenn)
                    {
                        UpdatePaData(xRow, ref tPaTable, ref tItemInit, ref tItemPr, telefon, isStart, lieferantenNummer);
                    }
                }

                // The start index is set only on a start call. Without a function code it is the
                // row that UpdatePaData found for the given number and phone, or 0 (the leading
                // entry) when none matched.
                int tStartIndexReturn = 0;
                if (isStart)
                {
                    if (funkKenn == 0)
                    {
                        tStartIndexReturn = tItemInit;
                    }
                    else
                    {
                        if ((tItem == 1) & sofortRaus)
                        {
                            if (tPaTable.Count() > 1)
                            {
                                tStartIndexReturn = 1;

                                // Replaces the list with a one-row table of the same schema that
                                // holds only the row at index 1.
                                DataTable xTable = tPaTable.Clone();
                                xTable.ImportRow(tPaTable.Rows[1]);
                                xTable.AcceptChanges();
                                tPaTable = xTable;
                            }
                        }
                        else
                        {
                            // With a function code, the start row is index 1, the first of the
                            // contacts added in the first pass.
                            tStartIndexReturn = 1;
                        }
                    }
                    tPaTable.ExtendedProperties.Add("EXTPROP_TABLE_STARTINDEX", tStartIndexReturn);
                }
                // These two properties came along with Clone from the cached table and are dropped
                // from the returned list.
                tPaTable.ExtendedProperties.Remove("EXTPROP_DbTabName");
                tPaTable.ExtendedProperties.Remove("EXTPROP_FelderDef");

                return new DDretDataTable(tPaTable.Count(), tPaTable);
            }
            else
            {
                return errorTableReturn;
            }
        }

        /// <summary>
        /// Appends one contact to pa with the three name fields trimmed, and moves the ref counters
        /// that InitList uses for the start row.
        /// </summary>
        private void UpdatePaData (DataRow adressPaRow, ref DataTable pa, ref int itemInit, ref int item, string telefon, bool isStart, int lieferantenNummer)
        {
            string xtitel = adressPaRow.Field<string>("xkoatitel");
            string tName1 = adressPaRow.Field<string>("paname1").Trim();
            string tName2 = adressPaRow.Field<string>("paname2").Trim();
            string tName3 = adressPaRow.Field<string>("paname3").Trim();
            string tTelefon1 = adressPaRow.Field<string>("patelefon1");
            string tTelefon2 = adressPaRow.Field<string>("patelefon2");
            string tTelefon3 = adressPaRow.Field<string>("patelefon3");
            string tTelefon4 = adressPaRow.Field<string>("patelefon4");

            // A contact is skipped only when paname1, paname2, pafunk, pafax, all four phones and
            // paemail are all empty; a row that has only paname3 is therefore skipped.
            if (!(adressPaRow.IsFieldEmpty(
                    "paname1")
                 && adressPaRow.IsFieldEmpty(
                    "paname2")
                 && adressPaRow.IsFieldEmpty(
                    "pafunk")
                 && adressPaRow.IsFieldEmpty(
                    "pafax")
                 && string.IsNullOrWhiteSpace(tTelefon1)
                 && string.IsNullOrWhiteSpace(tTelefon2)
                 && string.IsNullOrWhiteSpace(tTelefon3)
                 && string.IsNullOrWhiteSpace(tTelefon4)) || !adressPaRow.IsFieldEmpty("paemail"))
            {
                // item is raised before the row is added, so with the one leading entry it equals
                // the new row's index, e.g. the third contact kept gets 3.
                item += 1;

                var xnewrow = pa.NewRow();
                xnewrow["xstammnr"] = adressPaRow["xstammnr"];
                xnewrow["xtitel"] = xtitel;
                xnewrow["paname1"] = tName1;
                xnewrow["paname2"] = tName2;
                xnewrow["paname3"] = tName3;
                xnewrow["pafunk"] = adressPaRow["pafunk"];
                xnewrow["patelefon1"] = tTelefon1;
                xnewrow["pafax"] = adressPaRow["pafax"];
                xnewrow["paemail"] = adressPaRow["paemail"];
                xnewrow["patelefon2"] = tTelefon2;
                xnewrow["patelefon3"] = tTelefon3;
                xnewrow["patelefon4"] = tTelefon4;
                xnewrow["palfdnr"] = adressPaRow["palfdnr"];
                xnewrow["paname2"] = tName2;
                xnewrow["pageburt"] = adressPaRow["pageburt"];
                xnewrow["pamahn"] = adressPaRow["pamahn"];
                xnewrow["paspez"] = adressPaRow["paspez"];
                xnewrow["pabem"] = adressPaRow["pabem"];
                pa.Rows.Add(xnewrow);
                pa.AcceptChanges();

                // On a start call, the first kept contact whose palfdnr equals the passed number
                // and whose phones include telefon sets itemInit; later matches leave it alone
                // because it is no longer 0.
                if ((itemInit == 0 & isStart) && adressPaRow.Field<int>("palfdnr") == lieferantenNummer
                     && telefon.In(tTelefon1, tTelefon2, tTelefon3, tTelefon4)) itemInit = item;
            }
        }

    }
}
