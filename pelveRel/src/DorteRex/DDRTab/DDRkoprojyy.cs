/*
 * Reads koprojyy, adding ael fields and an xRestMenge column. Unless the reader is built with "1",
 * xRestMenge starts as pymaxmenge, and fTableKalkulieren lowers it by the summed lpstueck from
 * matching bestlk/bestlp rows of the active DDman key. With "1", xRestMenge stays 0 and no
 * calculation runs. fGetNameSpecial builds the SQL that looks up pybez by pykz.
 */
using pelveRel.Linq;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoprojyy : DDR000
    {
        private bool _onlySelect;

        public DDRkoprojyy(string filterValue) : base()
        {
            // Only exactly "1" turns on the select-only mode; the default constructor passes "0".
            _onlySelect = filterValue == "1";
            ecDbTabName = "koprojyy";
            var oDDWrite = (DDFactory.IDDWriteInit)DDFactory.DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oDDWrite);
            // The select-only path casts 0, so the column keeps an integer type on both paths.
            ecSelectZusFields = DDTabIsnull.Ael_ArtypAranummer + "," + DDTabIsnull.Aelsprach_Arben + ", "
                + (_onlySelect ? "CAST(0 AS INTEGER) AS xRestMenge" : "pymaxmenge AS xRestMenge");
            ecSelectZusTables = "ael, aelsprach";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Koprojyy_Ael + " " + DDTabJoin.LeftJoin_Ael_Aelsprach;
        }

        public DDRkoprojyy() : this("0")
        {
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            if (!_onlySelect)
            {
                // Sums lpstueck per lpidnr and lbprojyy for rows with lbbeltyp B or F, a nonempty
                // lbprojyy and lbstbear 0.
                var cSelect = @"
SELECT lpidnr, lbprojyy, SUM(lpstueck) AS xErfasst
FROM bestlk WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Bestlk_Bestlp + @"
WHERE lbmankey = " + ExeStart.DDman.cAktiverMandant + @"
AND lbbeltyp IN ('B', 'F')
AND lbprojyy != ''
AND lbstbear = 0
GROUP by lpidnr, lbprojyy";
                var dtErg = DDRFreeSelect.bSuchToDataTable(cSelect, "tmpErfasst");
                // If the query fails, nothing is changed, so xRestMenge keeps pymaxmenge.
                var dtErfasst = dtErg.elOk ? dtErg.fGetDataTable() : null;
                if (dtErfasst != null)
                {
                    // Rows with a pymaxmenge of 0 or below keep their value.
                    using (var enumerator = oTable
                        .Where(x => x.Field<int>("pymaxmenge") > 0)
                        .GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            var row = enumerator.Current;
                            // Grouping by both keys gives at most one match, so SingleOrDefault
                            // finds either that row or none. With no match, xRestMenge stays at
                            // pymaxmenge.
                            var tmpRow = dtErfasst.AsEnumerable().SingleOrDefault(x => x.Field<string>("lbprojyy") == row.Field<string>("pykz") && x.Field<int>("lpidnr") == row.Field<int>("pyidnr"));
                            if (tmpRow != null)
                            {
                                // For example, a pymaxmenge of 100 and an xErfasst of 30 give 70.
                                // The result becomes negative when more than the maximum was
                                // entered.
                                row.SetField<int>("xRestMenge", row.Field<int>("pymaxmenge") - tmpRow.Field<int>("xErfasst"));
                            }
                        }
                    }
                }
            }
        }

        protected override string fGetNameSpecial(DDprimKey oPrimKey)
        {
            var cResult = "";
            string kz = (string)oPrimKey["pykz"];
            // A null or empty pykz returns an empty string, so no query is built.
            if (!string.IsNullOrEmpty(kz))
            {
                cResult = string.Format(@"
SELECT TOP 1 pybez
FROM koprojyy WITH(NOLOCK) 
WHERE pykz = {0}
AND {1} = {2}
ORDER BY pybez
", SqlFuncString.CharExp(kz, false), ecManKeyFeldName, enManKeyWert);
            }

            return cResult;
        }
    }
}
