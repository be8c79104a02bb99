/*
 * Builds one SQL query over ael and its joined stock, price, supplier and buyer tables, filtered
 * by the lookup values the base class supplies, and runs it through DDRFreeSelect. On success the
 * rows are folded into one row per aridnr, carrying the summed stock and a landed purchase cost.
 * That cost is compared with aeekpreis per unit, as a percent and for the whole stock.
 */
using pelveRel.Linq;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    class DDRVekkouebers : DDRV000
    {
        public DDRVekkouebers()
        {
            base.aSqlTabellen = new string[]
            {
                "ael",
                "aelsprach",
                "aelka",
                "aellager",
                "aelek",
                "koherst",
                "kobea",
                "aellief",
                "lief",
                "adressen"
            };
        }

        protected override DDretDataTable fBuildAndSelect()
        {
            // Conditions collect here and JoinToAnd turns them into the WHERE clause; the armankey
            // condition is always present, so the list is never empty.
            var queryString = new List<string> { "armankey = " + ExeStart.DDman.cAel };
            string tableJoin = "";
            string stock = "";

            string kat;
            string katTyp;
            // The category filter applies only when both lookups are valid; with either missing,
            // neither the aelka join nor its conditions are added.
            if(base.fGetLookUpValueIfValid("Kategorie", out kat) && base.fGetLookUpValueIfValid("KategorieTyp", out katTyp))
            { 
                tableJoin += DDTabJoin.InnerJoin_Ael_Aelka + " ";
                queryString.Add(
                    "kkkat = " + SqlFuncString.CharExp(kat) +
                    " AND kktyp = " + SqlFuncString.CharExp(katTyp.First()));

                // Only the first character of the type is used, for kktyp and again to narrow
                // artyp inside the A/E condition added below.
                queryString.Add("artyp = " + SqlFuncString.CharExp(katTyp.First()));
            }

            bool reserved;
            string storage;
            // A location is taken only when both the Lager and Standort lookups are valid;
            // otherwise the join below compares mllager with the initial value of stock.
            if (base.fGetLookUpValueIfValid("Lager", out reserved) && base.fGetLookUpValueIfValid("Standort", out storage))
            {
                /* Lager */
                stock = storage;
            }

            // A left join, so articles without a matching stock row still appear, with their stock
            // columns set to 0 by ISNULL in the select.
            tableJoin += DDTabJoin.LeftJoin_Ael_Aellager
                + " AND mllager = " + SqlFuncString.CharExp(stock);

            string herst;
            if (base.fGetLookUpValueIfValid("Hersteller", out herst))
            {
                queryString.Add(SqlFuncString.SqlWhere(herst, "arkzselekt", false, false, false, false, true));
            }

            int keh;
            if (base.fGetLookUpValueIfValid("Einkäufer", out keh))
            {
                queryString.Add("koheink = " + SqlFuncString.CharExp(keh));
            }

            // Always applied: only types A and E, a blank argruppe and non-archived articles.
            queryString.Add(
                "artyp IN ('A', 'E') AND " +
                "argruppe = ' ' and " +
                "ararchiv = 0");


            string selection = $@"
SELECT ISNULL(koheink, 0) as koheink, ISNULL(kobname, '') as kobname, ISNULL(kohtext, '') as kohtext, arkzselekt, aridnr, artyp, aranummer, 
{DDTabIsnull.Ael_ArtypAranummer}, 
{DDTabIsnull.Ael_Arben_WsDatenInSprache}, ardez, 
ISNULL(aeekpreis, 0.00) as aeekpreis, ISNULL(aeekpreis2, 0.00) as aeekpreis2, 
ISNULL(mlbestand, 0.00) as mlbestand, ISNULL(mlinabwick, 0.00) as mlinabwick, 
ISNULL(mlResBest, 0.00) as mlResBest, ISNULL(alwaehrung, '') AS alwaehrung, 
ISNULL(alekpreis, 0.00) AS alekpreis,  ISNULL(alzollproz, 0.00) AS alzollproz, 
ISNULL(alfrachtpr, 0.00) AS alfrachtpr, ISNULL(lfnummer, 0) as lfnummer, 
ISNULL(adname2, '') as adname2 
FROM ael WITH(NOLOCK)
" + tableJoin + @" 
" + DDTabJoin.LeftJoin_Ael_Aelek + @" 
" + DDTabJoin.LeftJoin_Ael_Koherst + @" 
" + DDTabJoin.LeftJoin_Ael_Kobea + @" 
" + DDTabJoin.LeftJoin_Ael_Aellief + @" 
" + DDTabJoin.LeftJoin_Ael_Lief + @" 
" + DDTabJoin.LeftJoin_Lief_Adressen + @" 
WHERE " + queryString.JoinToAnd();

            // The joined tables can yield several rows for one aridnr; these are merged below.
            DDretDataTable dt = DDRFreeSelect.bSuchToDataTable(selection);

            if (dt.elOk)
            { 
                // Groups are ordered by kobname, then kohtext, of their last row, which also
                // supplies the currency, price, customs and freight used for the costs. sumbestand
                // adds mlbestand, mlinabwick and mlResBest over every row of the group. ekkost
                // keeps alekpreis when alwaehrung is the ve006 currency or four spaces, else
                // converts it with two decimals. It then raises the price by the customs plus
                // freight percent: alekpreis 100, alzollproz 5 and alfrachtpr 3 give 100 × 1.08 =
                // 108.
                var AggGroupRows = dt.fGetDataTable().AsEnumerable()
                    .GroupBy(grp => grp.Field<int>("aridnr"))
                    .OrderBy(grpRow => grpRow.Last().Field<string>("kobname"))
                    .ThenBy(grpRow => grpRow.Last().Field<string>("kohtext"))
                    .Select(grpRow => new { grpRow, lastRow = grpRow.Last() }) 

                    .Select(c => new { c, 
                        sumbestand = c.grpRow.Sum(x => x.Field<decimal>("mlbestand")
                                                        + x.Field<decimal>("mlinabwick")
                                                        + x.Field<decimal>("mlResBest")) })

                    .Select(c => new { c = c.c, c.sumbestand,
                        ekkost = (c.c.lastRow.Field<string>("alwaehrung").In(ExeStart.DDve._ve006Waehrungskuerzel, "    ") ? c.c.lastRow.Field<decimal>("alekpreis")
                                : Bf.BetragKurslesenUmrechnen(c.c.lastRow.Field<decimal>("alekpreis"), c.c.lastRow.Field<string>("alwaehrung"), ExeStart.DDve._ve006Waehrungskuerzel, 2))
                                * (1 + (c.c.lastRow.Field<decimal>("alzollproz") + c.c.lastRow.Field<decimal>("alfrachtpr")) * 0.01M) })

                    .Select(c => new
                    {
                        koheink = c.c.grpRow.Max(x => x.Field<int>("koheink")),
                        kobname = c.c.grpRow.Max(x => x.Field<string>("kobname")),
                        kohtext = c.c.grpRow.Max(x => x.Field<string>("kohtext")),
                        arkzselekt = c.c.grpRow.Max(x => x.Field<string>("arkzselekt")),
                        aridnr = c.c.grpRow.Max(x => x.Field<int>("aridnr")),
                        artyp = c.c.grpRow.Max(x => x.Field<string>("artyp")),
                        aranummer = c.c.grpRow.Max(x => x.Field<string>("aranummer")),
                        xArtypAranummer = c.c.grpRow.Max(x => x.Field<string>("xArtypAranummer")),
                        arben = c.c.grpRow.Max(x => x.Field<string>("arben")),
                        aeekpreis = c.c.grpRow.Max(x => x.Field<decimal>("aeekpreis")),
                        aeekpreis2 = c.c.grpRow.Max(x => x.Field<decimal>("aeekpreis2")),
                        ardez = c.c.grpRow.Max(x => x.Field<int>("ardez")),
                        mlbestand = c.c.grpRow.Max(x => x.Field<decimal>("mlbestand")),
                        mlinabwick = c.c.grpRow.Max(x => x.Field<decimal>("mlinabwick")),
                        mlResBest = c.c.grpRow.Max(x => x.Field<decimal>("mlResBest")),
                        alwaehrung = c.c.grpRow.Max(x => x.Field<string>("alwaehrung")),
                        alekpreis = c.c.grpRow.Max(x => x.Field<decimal>("alekpreis")),
                        alzollproz = c.c.grpRow.Max(x => x.Field<decimal>("alzollproz")),
                        alfrachtpr = c.c.grpRow.Max(x => x.Field<decimal>("alfrachtpr")),
                        lfnummer = c.c.grpRow.Max(x => x.Field<int>("lfnummer")),
                        adname2 = c.c.grpRow.Max(x => x.Field<string>("adname2")),
                        c.sumbestand,
                        zollfracht = (c.c.lastRow.Field<decimal>("alekpreis") == 0M || c.c.lastRow.Field<decimal>("aeekpreis") == 0M) ? 0M : Math.Round(c.ekkost - c.c.lastRow.Field<decimal>("aeekpreis"), 2, MidpointRounding.AwayFromZero),
                        zollfrproz = (c.c.lastRow.Field<decimal>("alekpreis") == 0M || c.c.lastRow.Field<decimal>("aeekpreis") == 0M) ? 0M : Math.Round((c.ekkost - c.c.lastRow.Field<decimal>("aeekpreis")) / c.c.lastRow.Field<decimal>("aeekpreis"), 2, MidpointRounding.AwayFromZero) * 100M,
                        sumzollfr = (c.c.lastRow.Field<decimal>("alekpreis") == 0M || c.c.lastRow.Field<decimal>("aeekpreis") == 0M) ? 0M : Math.Round((c.ekkost - c.c.lastRow.Field<decimal>("aeekpreis")) * c.sumbestand, 2, MidpointRounding.AwayFromZero)
                    });


                // Each output column is the group maximum. zollfracht is ekkost minus the last
                // row's aeekpreis, zollfrproz that difference over aeekpreis rounded to two places
                // before ×100, and sumzollfr the difference times sumbestand. All three are 0 when
                // alekpreis or aeekpreis is 0. With ekkost 108, aeekpreis 100 and sumbestand 10
                // they are 8, 8 and 80, and a ratio of 0.0834 still gives 8.
                dt = new DDretDataTable(AggGroupRows.Count(), AggGroupRows.ToDataTable());
            }

            // On failure the unaggregated query result is returned unchanged.
            return dt;
        }

    }
}
